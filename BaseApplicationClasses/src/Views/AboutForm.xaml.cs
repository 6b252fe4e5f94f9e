/*
 * Code-behind of the about window; it just builds its XAML content.
 */
using System.Windows;

namespace BaseApplicationClasses.Views
{
    public partial class AboutForm : Window
    {
        public AboutForm()
        {
            InitializeComponent();
        }
    }
}
