/*
 * Code-behind of the start window; it just builds its XAML content.
 */
using System.Windows;

namespace BaseApplicationClasses.Views
{
    public partial class StartView : Window
    {
        public StartView()
        {
            InitializeComponent();
        }
    }
}
