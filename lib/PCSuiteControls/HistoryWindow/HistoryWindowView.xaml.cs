namespace PCSuiteControls.HistoryWindow
{
    /// <summary>
    /// Interaction logic for HistoryWindowView.xaml
    /// </summary>
    public partial class HistoryWindowView
    {
        public HistoryWindowView()
        {
            InitializeComponent();
        }
    }
}
