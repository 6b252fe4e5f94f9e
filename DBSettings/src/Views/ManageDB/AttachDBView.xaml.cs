/*
 * Attach database window whose code-behind only loads its XAML.
 */
using System.Windows;

namespace DBSettings.Views.ManageDB
{
    public partial class AttachDBView : Window
    {
        public AttachDBView()
        {
            InitializeComponent();
        }
    }
}
