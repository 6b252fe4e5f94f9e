/*
 * Code-behind for the installation step panel; it only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Логика взаимодействия для StepInstallPanel.xaml
    /// </summary>
    public partial class StepInstallPanel : UserControl
    {
        public StepInstallPanel()
        {
            InitializeComponent();
        }
    }
}
