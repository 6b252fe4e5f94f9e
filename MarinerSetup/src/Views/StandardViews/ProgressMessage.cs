using System.Windows;

namespace MarinerSetup.Views.StandardViews
{
    /// <summary>
    /// The progress message window shown over the setup.
    /// </summary>
    static class ProgressMessage
    {
        private static Window _window;

        /// <summary>
        /// Closes the progress message if one is shown; safe to call when none is.
        /// </summary>
        public static void End()
        {
            if (_window != null)
            {
                _window.Close();
                _window = null;
            }
        }
    }
}
