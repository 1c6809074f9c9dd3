using System.Windows;
using PCSuiteCommons;

namespace PCSuiteControls
{
    /// <summary>
    /// Interaction logic for ModalDialogView.xaml
    /// </summary>
    public partial class ModalDialogView
    {
        /// <summary>
        /// Owned by the application's main window; its content takes the owner's ModalDialogMargin.
        /// </summary>
        public ModalDialogView(string title, string message)
        {
            InitializeComponent();
            Title = title;
            TB_Message.Text = message;
            Owner = Application.Current.MainWindow;
            if (Owner is IModalDlgOwnerWnd ownerWnd)
            {
                PANEL_Content.Margin = ownerWnd.ModalDialogMargin;
            }
        }
    }
}
