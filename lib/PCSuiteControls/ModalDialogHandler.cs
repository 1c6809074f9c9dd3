using PCSuiteCommons;
using PCSuiteControls.HistoryWindow;

namespace PCSuiteControls
{
    /// <summary>
    /// Shows messages in modal dialogs over the main window and keeps each in the history.
    /// </summary>
    public class ModalDialogHandler
    {
        public static ModalDialogHandler Instance { get; } = new ModalDialogHandler();

        /// <summary>
        /// Adds the message to the history and shows it until a button closes it; Ok, the one theme, is the
        /// dialog's OK button.
        /// </summary>
        public void Show(string title, string message, EDialogTheme theme)
        {
            HistoryWindowHandler.Instance.AddEntry(message);
            new ModalDialogView(title, message).ShowDialog();
        }
    }
}
