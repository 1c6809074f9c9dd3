using System.Globalization;
using System.Windows;
using System.Windows.Markup;

namespace GeneralServices
{
    public static class WindowPositionHelper
    {
        /// <summary>
        /// Makes en-US the culture of this thread, of new threads and of every FrameworkElement's Language.
        /// </summary>
        public static void SetProcessCultureEN(DependencyProperty languageProperty)
        {
            var culture = CultureInfo.GetCultureInfo("en-US");
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = culture;
            languageProperty.OverrideMetadata(typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(culture.IetfLanguageTag)));
        }

        /// <summary>
        /// Applies the position saved under key, else defaultPosition ("left,top,width,height,maximized");
        /// with neither the window stays as its XAML sets it.
        /// </summary>
        public static void RestoreWindowPosition(Window window, string key, string defaultPosition)
        {
            var position = SettingsHandler.Instance[key] ?? defaultPosition;
            if (position == null)
            {
                return;
            }
            var parts = position.Split(',');
            window.Left = double.Parse(parts[0], CultureInfo.InvariantCulture);
            window.Top = double.Parse(parts[1], CultureInfo.InvariantCulture);
            window.Width = double.Parse(parts[2], CultureInfo.InvariantCulture);
            window.Height = double.Parse(parts[3], CultureInfo.InvariantCulture);
            if (bool.Parse(parts[4]))
            {
                window.WindowState = WindowState.Maximized;
            }
        }

        /// <summary>
        /// Saves the window's restore bounds and whether it is maximized under key.
        /// </summary>
        public static void SaveWindowPosition(Window window, string key)
        {
            var bounds = window.RestoreBounds;
            SettingsHandler.Instance[key] = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}",
                bounds.Left, bounds.Top, bounds.Width, bounds.Height, window.WindowState == WindowState.Maximized);
        }

        /// <summary>
        /// The margin of a modal dialog's content over the viewer: a maximized window reaches past the
        /// screen by its resize border, so the content is kept inside by that much.
        /// </summary>
        public static Thickness MarginViewer(WindowState state)
        {
            return state == WindowState.Maximized ? SystemParameters.WindowResizeBorderThickness : new Thickness(0);
        }
    }
}
