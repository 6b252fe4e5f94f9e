/*
 * A wait window whose information text can be set when it is built and replaced while it is shown.
 */
namespace UIMessager.Forms
{
	using System.Windows;

	public partial class ProgressForm : Window
	{
		public ProgressForm()
		{
			InitializeComponent();
		}

		public ProgressForm(string Text)
		{
			InitializeComponent();
			txtInfo.Text = Text;
		}

		public void SetInformationText(string text)
		{
			txtInfo.Text = text;
		}
	}
}
