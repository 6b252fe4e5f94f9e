/*
 * Create database window whose code-behind only loads its XAML.
 */
using System.Windows;

namespace DBSettings.Views.ManageDB
{
    public partial class CreateDBView : Window
    {
        public CreateDBView()
        {
            InitializeComponent();
        }
    }
}
