/*
 * Code-behind for the regime selection panel view; the constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using MarinerSetup.ViewModels;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for StepRegimeSelectionPanel.xaml
    /// </summary>
    public partial class StepRegimeSelectionPanel : UserControl
    {
        public StepRegimeSelectionPanel()
        {
            InitializeComponent();            
        }
    }
}
