using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace GeneralServices
{
    /// <summary>
    /// String values by key, kept in one XML file; no file yet means no values.
    /// </summary>
    public class SettingsHandler
    {
        private readonly string _FilePath;
        private readonly Dictionary<string, string> _Values = new Dictionary<string, string>();

        /// <summary>
        /// Settings.xml in the user's application-data folder, in a folder named after the entry assembly.
        /// </summary>
        public static SettingsHandler Instance { get; } = new SettingsHandler(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            Assembly.GetEntryAssembly().GetName().Name, "Settings.xml"));

        public SettingsHandler(string filePath)
        {
            _FilePath = filePath;
            if (File.Exists(filePath))
            {
                foreach (var setting in XElement.Load(filePath).Elements("Setting"))
                {
                    _Values[(string)setting.Attribute("Key")] = setting.Value;
                }
            }
        }

        /// <summary>
        /// The value under the key, or null when there is none.
        /// </summary>
        public string this[string key]
        {
            get => _Values.TryGetValue(key, out var value) ? value : null;
            set => _Values[key] = value;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_FilePath));
            new XElement("Settings", _Values.Select(v => new XElement("Setting", new XAttribute("Key", v.Key), v.Value)))
                .Save(_FilePath);
        }
    }
}
