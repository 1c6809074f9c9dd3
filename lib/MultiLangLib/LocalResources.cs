/*
 * Exposes the viewer's strings as static properties, each fetching the resource whose key is its
 * own name through one shared ResourceManager, plus a helper that fills placeholders in a fetched
 * format string.
 */
using System.Resources;

namespace MultiLangLib
{
    /// <summary>
    /// The viewer's strings, read from LocalResources.resx.
    /// </summary>
    public static class LocalResources
    {
        /// <summary>
        /// The base name is the class's full name in its own assembly, and each lookup uses the
        /// current UI culture.
        /// </summary>
        private static readonly ResourceManager _ResourceManager =
            new ResourceManager(typeof(LocalResources).FullName, typeof(LocalResources).Assembly);

        /// <summary>
        /// nameof keeps each key equal to its property name, so renaming a property changes the
        /// resource it reads.
        /// </summary>
        public static string RemoteSupportViewer_Title => _ResourceManager.GetString(nameof(RemoteSupportViewer_Title));
        public static string RemoteSupport_Title => _ResourceManager.GetString(nameof(RemoteSupport_Title));
        public static string RemoteSupport_Error_InvalidFile => _ResourceManager.GetString(nameof(RemoteSupport_Error_InvalidFile));
        public static string DataRecorder_Title => _ResourceManager.GetString(nameof(DataRecorder_Title));
        public static string DataRecorder_Error_InvalidFile => _ResourceManager.GetString(nameof(DataRecorder_Error_InvalidFile));
        public static string Design_Title => _ResourceManager.GetString(nameof(Design_Title));
        public static string Design_Error_InvalidFile => _ResourceManager.GetString(nameof(Design_Error_InvalidFile));

        public static string Format(string format, params object[] args)
        {
            // Args fill {0}, {1} and so on in order; a placeholder beyond the args throws
            // FormatException.
            return string.Format(format, args);
        }
    }
}
