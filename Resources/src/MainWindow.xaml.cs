/*
 * Shows a window whose Loaded handler closes it as soon as it has loaded.
 */
using System.Windows;

namespace Resources
{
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
