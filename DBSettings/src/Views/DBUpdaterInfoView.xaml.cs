/*
 * Database updater info control whose code-behind only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DBSettings.Views
{
    public partial class DBUpdaterInfoView : UserControl
    {
        public DBUpdaterInfoView()
        {
            InitializeComponent();
        }
    }
}
