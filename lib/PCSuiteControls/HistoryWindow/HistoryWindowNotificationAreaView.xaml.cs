using System.Windows;

namespace PCSuiteControls.HistoryWindow
{
    /// <summary>
    /// Interaction logic for HistoryWindowNotificationAreaView.xaml; its DataContext is the HistoryWindowHandler.
    /// </summary>
    public partial class HistoryWindowNotificationAreaView
    {
        public HistoryWindowNotificationAreaView()
        {
            InitializeComponent();
        }

        //==================EVENT_HANDLERS============================================================

        private void BTN_History_OnClick(object sender, RoutedEventArgs e)
        {
            ((HistoryWindowHandler)DataContext).Show();
        }
    }
}
