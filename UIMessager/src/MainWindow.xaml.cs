/*
 * A main window whose load handler closes it immediately.
 */
namespace UIMessager
{
	using System.Windows;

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
