using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml;
using AAComm.Services;
using GeneralServices;
using MultiLangLib;
using PCSuiteCommons;
using PCSuiteControls;

namespace DataRecLib
{
    /// <summary>
    /// Interaction logic for GraphicViewerControl.xaml: draws the signals of a chart file (.agf).
    /// </summary>
    public partial class GraphicViewerControl
    {
        private readonly int _Number;

        public GraphicViewerControl(int number)
        {
            InitializeComponent();
            _Number = number;
        }

        /// <summary>
        /// With the control's number, names the settings key of the Load folder.
        /// </summary>
        public string GraphParent { get; set; }

        public string LoadedFileName { get; private set; }

        public event Action ChartDataLoadedEvent;

        /// <summary>
        /// The offline view works on files: it shows the Load button.
        /// </summary>
        public void SetOfflineView()
        {
            PANEL_Offline.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Draws each signal as a line in its colour, scaled to the chart area, with its name beside the
        /// chart; a file that can't be read is reported and what was shown stays.
        /// </summary>
        public void LoadChartFromFile(string file)
        {
            try
            {
                var chart = new Grid();
                var names = new StackPanel();
                foreach (XmlNode signal in new XmlHandler(file).GetXmlNodeByName("Chart/Signal"))
                {
                    var brush = (Brush)new BrushConverter().ConvertFromString(signal["Color"].InnerText);
                    var values = signal["Values"].InnerText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    var points = new PointCollection();
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Screen y grows downwards, so values are negated to rise.
                        points.Add(new Point(i, -double.Parse(values[i], CultureInfo.InvariantCulture)));
                    }
                    chart.Children.Add(new Polyline { Points = points, Stroke = brush, Stretch = Stretch.Fill });
                    names.Children.Add(new TextBlock { Text = signal["Name"].InnerText, Foreground = brush });
                }

                CC_Chart.Content = chart;
                CC_Names.Content = names;
                LoadedFileName = file;
                ChartDataLoadedEvent?.Invoke();
            }
            catch (Exception ex)
            {
                ModalDialogHandler.Instance.Show(LocalResources.DataRecorder_Title,
                    LocalResources.Format(LocalResources.DataRecorder_Error_InvalidFile, file, ex.Message),
                    EDialogTheme.Ok);
            }
        }

        //==================EVENT_HANDLERS============================================================

        private void BTN_Load_OnClick(object sender, RoutedEventArgs e)
        {
            string fn = BrowseDlgHelper.GetFileOpen("Data Recorder|*.agf", $"{GraphParent}_Chart{_Number}_LoadStartDir");
            if (!string.IsNullOrEmpty(fn))
            {
                LoadChartFromFile(fn);
            }
        }
    }
}
