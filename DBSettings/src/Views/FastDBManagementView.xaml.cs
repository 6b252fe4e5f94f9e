/*
 * Fast database management window whose code-behind only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DBSettings.Views
{
    public partial class FastDBManagementView : Window
    {
        public FastDBManagementView()
        {
            InitializeComponent();
        }
    }
}
