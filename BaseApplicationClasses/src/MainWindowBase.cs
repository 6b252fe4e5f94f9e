using System.Windows;

namespace BaseApplicationClasses
{
    /// <summary>
    /// Base of the main window of the main application (AppMain shows it when the licence is accepted).
    /// </summary>
    public class MainWindowBase : Window
    {
        /// <summary>
        /// Closes the window from code: the start window closes it before a new licence is loaded.
        /// </summary>
        public void CloseWindow()
        {
            Close();
        }

        /// <summary>
        /// The DB module hides the window's content while the database can't be used (Module.HideContentMethod).
        /// </summary>
        public virtual void HideContent(bool dbIsAttached, bool userCanLogin, bool dBVersionIsActual)
        {
            if (Content is UIElement content)
                content.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Shows the content again once the database is ready (Module.ShowContentMethod).
        /// </summary>
        public virtual void ShowContent()
        {
            if (Content is UIElement content)
                content.Visibility = Visibility.Visible;
        }
    }
}
