using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Xml;
using AAComm.Services;
using GeneralServices;
using MultiLangLib;
using PCSuiteCommons;
using PCSuiteControls;

namespace DesignLib
{
    /// <summary>
    /// Interaction logic for Design_Main.xaml: lists the parameters of a design file (.afr).
    /// </summary>
    public partial class Design_Main
    {
        public Design_Main()
        {
            InitializeComponent();
        }

        public string LoadedFileName { get; private set; }

        /// <summary>
        /// Raised with the file's path after a successful load.
        /// </summary>
        public event Action<string> OnFileLoaded;

        /// <summary>
        /// The offline view works on files: it shows the Load button.
        /// </summary>
        public void SetOfflineView()
        {
            PANEL_Offline.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Lists each parameter by name and numeric value; a file that can't be read is reported and what
        /// was shown stays.
        /// </summary>
        public void LoadDesignFile(string file)
        {
            try
            {
                var parameters = new List<KeyValuePair<string, double>>();
                foreach (XmlNode parameter in new XmlHandler(file).GetXmlNodeByName("Design/Parameter"))
                {
                    parameters.Add(new KeyValuePair<string, double>(parameter["Name"].InnerText,
                        double.Parse(parameter["Value"].InnerText, CultureInfo.InvariantCulture)));
                }

                LISTV_Parameters.ItemsSource = parameters;
                LoadedFileName = file;
                OnFileLoaded?.Invoke(file);
            }
            catch (Exception ex)
            {
                ModalDialogHandler.Instance.Show(LocalResources.Design_Title,
                    LocalResources.Format(LocalResources.Design_Error_InvalidFile, file, ex.Message),
                    EDialogTheme.Ok);
            }
        }

        //==================EVENT_HANDLERS============================================================

        private void BTN_Load_OnClick(object sender, RoutedEventArgs e)
        {
            string fn = BrowseDlgHelper.GetFileOpen("Design|*.afr", "Design_Main_LoadStartDir");
            if (!string.IsNullOrEmpty(fn))
            {
                LoadDesignFile(fn);
            }
        }
    }
}
