using System.IO;
using Microsoft.Win32;

namespace GeneralServices
{
    public static class BrowseDlgHelper
    {
        /// <summary>
        /// Opens a file dialog in the folder saved under settingsKey; on OK saves the chosen file's folder
        /// there and returns its path, on Cancel returns null.
        /// </summary>
        public static string GetFileOpen(string filter, string settingsKey)
        {
            var dlg = new OpenFileDialog { Filter = filter, InitialDirectory = SettingsHandler.Instance[settingsKey] };
            if (dlg.ShowDialog() != true)
            {
                return null;
            }
            SettingsHandler.Instance[settingsKey] = Path.GetDirectoryName(dlg.FileName);
            return dlg.FileName;
        }
    }
}
