/*
 * Code-behind for the install settings panel view; the constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using MarinerSetup.ViewModels;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for StepInstallSettingsPanel.xaml
    /// </summary>
    public partial class StepInstallSettingsPanel : UserControl
    {
        public StepInstallSettingsPanel()
        {
            InitializeComponent();            
        }
    }
}
