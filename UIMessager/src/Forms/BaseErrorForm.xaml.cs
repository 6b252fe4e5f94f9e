/*
 * A window that shows the given error text, lets the user open the log folder through BaseLib, and
 * closes on request.
 */
namespace UIMessager.Forms
{
	using System.Windows;

	public partial class BaseErrorForm : Window
	{
		public BaseErrorForm(string errorText)
		{
			InitializeComponent();
			errorLabel.Text = errorText;
		}

		private void LogFile_Click(object sender, RoutedEventArgs e)
		{
			BaseLib.AppManager.OpenLogDir();
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
