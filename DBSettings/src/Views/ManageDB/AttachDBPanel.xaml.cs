/*
 * Code-behind for a user control whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using UIMessager.Services;

namespace DBSettings.Views.ManageDB
{
    /// <summary>
    /// Логика взаимодействия для AttachDBPanel.xaml
    /// </summary>
    public partial class AttachDBPanel : UserControl
    {
        public AttachDBPanel()
        {
            InitializeComponent();
        }
    }
}
