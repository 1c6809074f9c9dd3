/*
 * Shows a saved remote-support session read from an XML file. Fixed header elements fill the text
 * boxes, and each SupportEntry node becomes a coloured line in the list. A file reaches
 * LoadDataFromFile either from the main window's command-line routing or from the browse button.
 * Any exception while reading is reported in a modal dialog with the file name and message instead
 * of propagating.
 */
using AAComm;
using AAComm.Services;
using MultiLangLib;
using PCSuiteCommons;
using PCSuiteControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using GeneralServices;
using System.Xml;

namespace PCSuiteViewer
{
    /// <summary>
    /// Interaction logic for RemoteSupportView.xaml
    /// </summary>
    public partial class RemoteSupportView
    {
        /// <summary>
        /// Public so the main window can route command-line files by it; the browse filter repeats
        /// the same extension.
        /// </summary>
        public const string RmtSprtExt = ".arsl";

        /// <summary>
        /// Each header value is read from the path root/element, for example
        /// RemoteSupportSession/Date.
        /// </summary>
        private const string _XmlRoot = "RemoteSupportSession";
        private const string _SupportTitleStr = "SupportTitle";
        private const string _DateStr = "Date";
        private const string _CompanyNameStr = "CompanyName";
        private const string _ProjectNameStr = "ProjectName";
        private const string _SystemDescriptionStr = "SystemDescription";
        private const string _ProblemDescriptionStr = "ProblemDescription";
        private const string _Customer1Str = "Customer1";
        private const string _Customer2Str = "Customer2";
        private const string _Support1Str = "Support1";
        private const string _Support2Str = "Support2";

        public RemoteSupportView()
        {
            InitializeComponent();
        }

        //==========================HANDLER_METHODS======================================

        public void LoadDataFromFile(string file)
        {
            // Cleared outside the try, so a failed load leaves the list empty while text boxes may
            // keep values from an earlier load.
            LISTV_Content.Items.Clear();
            try
            {
                var xml = new XmlHandler(file);

                // Uses only the first matching node; an exception in any of these lines skips
                // every later field and all entries.
                TBOX_SupportTitle.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_SupportTitleStr}")[0].InnerText;
                TBOX_Date.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_DateStr}")[0].InnerText;
                TBOX_CompanyName.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_CompanyNameStr}")[0].InnerText;
                TBOX_ProjectName.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_ProjectNameStr}")[0].InnerText;
                TBOX_SysDesc.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_SystemDescriptionStr}")[0].InnerText;
                TBOX_ProblemDesc.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_ProblemDescriptionStr}")[0].InnerText;
                TBOX_C1.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_Customer1Str}")[0].InnerText;
                TBOX_C2.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_Customer2Str}")[0].InnerText;
                TBOX_S1.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_Support1Str}")[0].InnerText;
                TBOX_S2.Text = xml.GetXmlNodeByName($"{_XmlRoot}/{_Support2Str}")[0].InnerText;

                // Entries are read by position: child 0 holds the colour and child 1 the text.
                foreach (XmlNode supportEntryXmlNode in xml.GetXmlNodeByName($"{_XmlRoot}/SupportEntry"))
                {
                    var clrString = supportEntryXmlNode.ChildNodes[0].InnerText;
                    // BrushConverter accepts names like "Red" or hex like "#FF0000"; an
                    // unparseable string throws and ends the load in the catch block.
                    var entryBrush = (SolidColorBrush)new BrushConverter().ConvertFromString(clrString);
                    var entry = supportEntryXmlNode.ChildNodes[1].InnerText;
                    LISTV_Content.Items.Add(new ListViewItem(){Content = new TextBlock()
                    {
                        Text =  entry, Foreground = entryBrush
                    } });

                    // Selecting and scrolling after each add leaves the list showing its last
                    // entry.
                    LISTV_Content.SelectedIndex = LISTV_Content.Items.Count - 1;
                    LISTV_Content.ScrollIntoView(LISTV_Content.SelectedItem);
                }

            }
            catch (Exception ex)
            {
                // Shows an Ok-only dialog, keeping whatever was filled in before the failure.
                ModalDialogHandler.Instance.Show(LocalResources.RemoteSupport_Title,
                    LocalResources.Format(LocalResources.RemoteSupport_Error_InvalidFile, file, ex.Message),
                    EDialogTheme.Ok);
            }
        }

        //==================EVENT_HANDLERS============================================================

        private void BTN_Load_OnClick(object sender, RoutedEventArgs e)
        {
            string fn = GeneralServices.BrowseDlgHelper.GetFileOpen("Remote Support|*.arsl", "RemoteSupportWindowViewer_LoadStartDir");
            // An empty result, such as a cancelled dialog, loads nothing and keeps the current
            // content.
            if (!string.IsNullOrEmpty(fn))
            {
                LoadDataFromFile(fn);
                
            }                        
        }
    }
}
