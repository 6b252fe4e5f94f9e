/*
 * Binds its edit fields to the shared style settings and, on closing, sets ChangeStyle when the
 * component size differs from the value captured at construction.
 */
using System.Windows;
using System.ComponentModel;

namespace Resources.StyleSettings
{
    /// <summary>
    /// Interaction logic for StyleSettingsForm.xaml
    /// </summary>
    public partial class StyleSettingsForm : Window
    {
        private ComponentSizeStyle _oldStyle;
        public bool ChangeStyle { get { return _changeStyle; } } private bool _changeStyle = false;
        
        public StyleSettingsForm()
        {
            _oldStyle = Module.StyleSettings.ComponentSize;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Bindings write straight into the shared settings, and nothing here restores the old
            // size.
            EditFields.DataContext = Module.StyleSettings;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // ChangeStyle is only set here, so it reads false until the window closes, and stays
            // false if the size is changed back.
            if (_oldStyle != Module.StyleSettings.ComponentSize)
                _changeStyle = true;
        }
    }
}
