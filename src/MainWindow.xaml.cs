/*
 * Hosts three tool views in one content area, swaps them through radio buttons, and keeps the
 * window title in step with the file the active view has loaded. The graphic viewer and the
 * support view are built with the window. The design view is built on its first selection. After
 * loading, a single command-line path picks the view by its extension and is handed to that view;
 * with no path the graphic viewer is shown. Closing saves the window position and the settings,
 * then force-closes the history window.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using DataRecLib;
using DesignLib;
using GeneralServices;
using MultiLangLib;
using PCSuiteCommons;
using PCSuiteControls;
using PCSuiteControls.HistoryWindow;

namespace PCSuiteViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IModalDlgOwnerWnd
    {
        private readonly GraphicViewerControl _GraphicViewerControl = new GraphicViewerControl(1)
        {
            GraphParent = "PCSuiteViewer"
        };

        private readonly RemoteSupportView _RSV = new RemoteSupportView();

        /// <summary>
        /// Stays null until RB_Design_OnChecked first runs, which builds it, subscribes its load
        /// event and sets offline mode.
        /// </summary>
        private Design_Main _Design;

        public MainWindow()
        {
            InitializeComponent();
            // Sets the versioned base title before any file is known.
            SetTitle(null);

            WindowPositionHelper.SetProcessCultureEN(LanguageProperty);

            BORDER_Background.DataContext = HistoryWindowHandler.Instance;
            HistoryWindowCtrl.DataContext = HistoryWindowHandler.Instance;

            // Updates the title on every chart load, whichever view is showing at the time.
            _GraphicViewerControl.ChartDataLoadedEvent += () => { SetTitle(_GraphicViewerControl.LoadedFileName); };
            _GraphicViewerControl.SetOfflineView();

            // Registers this window as the application's main window before restoring the saved
            // position.
            Loaded += (s, e) =>
            {
                Application.Current.MainWindow = this;

                WindowPositionHelper.RestoreWindowPosition(this, "PCSuiteViewer", null);
            };
        }

        public Thickness ModalDialogMargin => WindowPositionHelper.MarginViewer(WindowState);

        private void LoadFileIfNeed()
        {
            var cmdArgs = Environment.GetCommandLineArgs();

            // Two arguments means the executable plus one path; any other count falls back to the
            // graphic viewer.
            if (cmdArgs.Length != 2)
            {
                RB_DataRec.IsChecked = true;
                return;
            }

            // Lowercased only for the extension test, so "Run.AGF" matches ".agf", while the
            // loaders still receive the original cmdArgs[1].
            var fileName = cmdArgs[1].ToLower();

            if (fileName.EndsWith(".agf"))
            {
                RB_DataRec.IsChecked = true;
                _GraphicViewerControl.LoadChartFromFile(cmdArgs[1]);
            }
            else if (fileName.EndsWith(".afr"))
            {
                // Checking the button first runs RB_Design_OnChecked, which creates _Design, so
                // the call below has a non-null target.
                RB_Design.IsChecked = true;
                _Design.LoadDesignFile(cmdArgs[1]);
            }
            else if (fileName.EndsWith(RemoteSupportView.RmtSprtExt))
            {
                RB_Support.IsChecked = true;
                _RSV.LoadDataFromFile(cmdArgs[1]);
            }
        }

        private void SetTitle(string filePath)
        {
            var v = Assembly.GetEntryAssembly().GetName().Version;
            string ver = $"{v.Major}.{v.Minor}.{v.Build}";
            Title = "Cynevex Viewer v." + ver;

            // A null or empty path leaves only the base title.
            if (!string.IsNullOrEmpty(filePath))
            {
                Title += $" ({filePath})";
            }
        }

        private void RB_Design_OnChecked(object sender, RoutedEventArgs e)
        {
            if (_Design == null)
            {
                _Design = new Design_Main();
                _Design.OnFileLoaded += SetTitle;
                _Design.SetOfflineView();
            }
            SetTitle(_Design.LoadedFileName);
            CC_Tool.Content = _Design;
        }

        private void RB_DataRec_OnChecked(object sender, RoutedEventArgs e)
        {
            SetTitle(_GraphicViewerControl.LoadedFileName);
            CC_Tool.Content = _GraphicViewerControl;
        }

        private void RB_Support_OnChecked(object sender, RoutedEventArgs e)
        {
            // The support view shows a localized heading in the title instead of a file path.
            SetTitle(LocalResources.RemoteSupportViewer_Title);
            CC_Tool.Content = _RSV;
        }

        //============================EVENT_HANDLERS================================================

        private void MainWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            LoadFileIfNeed();
        }

        private void MainWindow_OnClosing(object sender, CancelEventArgs e)
        {
            // The position is saved while the window still reports its final state.
            WindowPositionHelper.SaveWindowPosition(this, "PCSuiteViewer");

            SettingsHandler.Instance.Save();

            HistoryWindowHandler.Instance.ForceClose();
        }
    }
}
