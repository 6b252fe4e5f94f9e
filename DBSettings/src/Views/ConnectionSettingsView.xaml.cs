/*
 * Connection settings window whose code-behind only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DBSettings.Views
{
    public partial class ConnectionSettingsView : Window
    {
        public ConnectionSettingsView()
        {
            InitializeComponent();
        }
    }
}
