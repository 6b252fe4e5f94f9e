/*
 * Code-behind for the server/client selection step panel; it only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Логика взаимодействия для StepServerClientSelectionPanel.xaml
    /// </summary>
    public partial class StepServerClientSelectionPanel : UserControl
    {
        public StepServerClientSelectionPanel()
        {
            InitializeComponent();
        }
    }
}
