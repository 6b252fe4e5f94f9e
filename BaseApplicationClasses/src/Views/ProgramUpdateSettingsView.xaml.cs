/*
 * Code-behind of the program update settings window; the constructor just builds its XAML content.
 */
using System.Windows;

namespace BaseApplicationClasses.Views
{
    public partial class ProgramUpdateSettingsView : Window
    {
        public ProgramUpdateSettingsView()
        {
            InitializeComponent();
        }
    }
}
