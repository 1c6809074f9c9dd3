using System.Xml;

namespace AAComm.Services
{
    /// <summary>
    /// Loads an XML file and hands out its nodes by path.
    /// </summary>
    public class XmlHandler
    {
        private readonly XmlDocument _Document = new XmlDocument();

        public XmlHandler(string file)
        {
            _Document.Load(file);
        }

        /// <summary>
        /// The nodes at the path, such as "Root/Child"; a missing element gives an empty list.
        /// </summary>
        public XmlNodeList GetXmlNodeByName(string path)
        {
            return _Document.SelectNodes(path);
        }
    }
}
