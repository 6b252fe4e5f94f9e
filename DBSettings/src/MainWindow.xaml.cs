/*
 * Placeholder main window that closes itself as soon as it has loaded; UserMsg uses its assembly
 * to locate this module's resources.
 */
using System.Windows;
using System.Windows.Controls;
using BaseLib;
using DBSettings.Forms;
using DBSettings.Services;

namespace DBSettings
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
