using System;
using System.Collections.ObjectModel;

namespace PCSuiteControls.HistoryWindow
{
    /// <summary>
    /// Keeps the messages shown so far and the one history window that lists them.
    /// </summary>
    public class HistoryWindowHandler
    {
        private HistoryWindowView _Window;
        private bool _ForceClosing;

        public static HistoryWindowHandler Instance { get; } = new HistoryWindowHandler();

        /// <summary>
        /// Each entry is the time it was added and its text, oldest first.
        /// </summary>
        public ObservableCollection<string> Entries { get; } = new ObservableCollection<string>();

        public void AddEntry(string text)
        {
            Entries.Add($"{DateTime.Now:HH:mm:ss}  {text}");
        }

        /// <summary>
        /// Opens the history window; closing it only hides it, so later calls show the same one.
        /// </summary>
        public void Show()
        {
            if (_Window == null)
            {
                _Window = new HistoryWindowView { DataContext = this };
                _Window.Closing += (s, e) =>
                {
                    if (!_ForceClosing)
                    {
                        e.Cancel = true;
                        _Window.Hide();
                    }
                };
            }
            _Window.Show();
            _Window.Activate();
        }

        /// <summary>
        /// Closes the history window for good, so that the program can exit.
        /// </summary>
        public void ForceClose()
        {
            _ForceClosing = true;
            _Window?.Close();
        }
    }
}
