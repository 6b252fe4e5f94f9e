/*
 * Holds static state shared across the program: a resource manager for localized strings and one
 * shared StyleSettings instance.
 */
namespace Resources {
    public static class Module {
        /// <summary>
        /// Reads the named resources from the assembly that contains MainWindow.
        /// </summary>
        private static System.Resources.ResourceManager _resManager = new System.Resources.ResourceManager(@"Resources.Properties.Resources", typeof(MainWindow).Assembly);
        public static System.Resources.ResourceManager ResManager { get { return _resManager; } }

        public static Resources.StyleSettings.StyleSettings StyleSettings = new StyleSettings.StyleSettings();
    }
}
