/*
 * Code-behind for a user control that only loads its XAML layout through InitializeComponent and
 * adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for StepResultInstallationComponentsPanel.xaml
    /// </summary>
    public partial class StepResultInstallationComponentsPanel : UserControl
    {
        public StepResultInstallationComponentsPanel()
        {
            InitializeComponent();
        }
    }
}
