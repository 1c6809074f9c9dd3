/*
 * Exercises XmlHandler's path queries on an indented session file, a SettingsHandler value's round
 * trip through Save and a fresh handler, and checks that each invalid-file message format keeps
 * both the file name and the error text. The tests share no state: xUnit builds a new class
 * instance for each test, so each one gets its own temp folder from the field.
 */
using System.IO;
using AAComm.Services;
using GeneralServices;
using MultiLangLib;
using Xunit;

namespace PCSuiteViewer.Tests
{
    /// <summary>
    /// The parts that the viewer's jobs rest on and that need no WPF; each test writes its data to a temp folder.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Each test gets its own new subfolder, so files such as Settings.xml never carry over
        /// from one test to another.
        /// </summary>
        private readonly string _Dir = Directory.CreateTempSubdirectory().FullName;

        [Fact]
        public void XmlHandler_ReadsSessionHeaderAndEntriesInOrder()
        {
            var file = Path.Combine(_Dir, "session.arsl");
            // Indented as a saved session is: whitespace must not count as the entries' child nodes.
            File.WriteAllText(file, """
                <RemoteSupportSession>
                  <SupportTitle>Axis fault</SupportTitle>
                  <SupportEntry><Color>Blue</Color><Text>Hello</Text></SupportEntry>
                  <SupportEntry>
                    <Color>#FF0000</Color>
                    <Text>Bye</Text>
                  </SupportEntry>
                </RemoteSupportSession>
                """);
            var xml = new XmlHandler(file);

            Assert.Equal("Axis fault", xml.GetXmlNodeByName("RemoteSupportSession/SupportTitle")[0].InnerText);
            var entries = xml.GetXmlNodeByName("RemoteSupportSession/SupportEntry");
            Assert.Equal(2, entries.Count);
            // ChildNodes indexes 0 and 1 are Color and Text only because XmlDocument drops
            // whitespace-only text nodes by default.
            Assert.Equal(new[] { "Blue", "Hello" }, new[] { entries[0].ChildNodes[0].InnerText, entries[0].ChildNodes[1].InnerText });
            Assert.Equal(new[] { "#FF0000", "Bye" }, new[] { entries[1].ChildNodes[0].InnerText, entries[1].ChildNodes[1].InnerText });
            // A missing header element gives no node, so RemoteSupportView's [0].InnerText throws into its dialog.
            Assert.Null(xml.GetXmlNodeByName("RemoteSupportSession/Date")[0]);
        }

        [Fact]
        public void SettingsHandler_ValueSurvivesSaveAndNewHandler()
        {
            var file = Path.Combine(_Dir, "Viewer", "Settings.xml");
            // Neither the Viewer folder nor the file exists yet, so the constructor reads nothing
            // and the indexer yields null.
            Assert.Null(new SettingsHandler(file)["RemoteSupportWindowViewer_LoadStartDir"]);

            var settings = new SettingsHandler(file);
            settings["RemoteSupportWindowViewer_LoadStartDir"] = "/data/sessions";
            // Save creates the missing Viewer folder before writing the file.
            settings.Save();

            // A new handler reloads from disk, so this proves the value was written to the file
            // and not just kept in memory.
            Assert.Equal("/data/sessions", new SettingsHandler(file)["RemoteSupportWindowViewer_LoadStartDir"]);
        }

        [Fact]
        public void LocalResources_ErrorFormatsCarryFileAndMessage()
        {
            foreach (var format in new[] { LocalResources.RemoteSupport_Error_InvalidFile,
                LocalResources.DataRecorder_Error_InvalidFile, LocalResources.Design_Error_InvalidFile })
            {
                // Both arguments must appear in every format, because the loaders pass the file
                // path and the exception message.
                var text = LocalResources.Format(format, "session.arsl", "Root element is missing.");
                Assert.Contains("session.arsl", text);
                Assert.Contains("Root element is missing.", text);
            }
        }
    }
}
