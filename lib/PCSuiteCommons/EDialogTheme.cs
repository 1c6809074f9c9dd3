namespace PCSuiteCommons
{
    /// <summary>
    /// The buttons of a modal dialog.
    /// </summary>
    public enum EDialogTheme
    {
        /// <summary>One OK button that closes the dialog.</summary>
        Ok
    }
}
