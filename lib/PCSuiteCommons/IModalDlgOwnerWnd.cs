using System.Windows;

namespace PCSuiteCommons
{
    /// <summary>
    /// A window that modal dialogs are shown over; it gives the margin of their content.
    /// </summary>
    public interface IModalDlgOwnerWnd
    {
        Thickness ModalDialogMargin { get; }
    }
}
