using System.Windows.Controls;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for StepCheckingComponentsPanel.xaml
    /// </summary>
    public partial class StepCheckingComponentsPanel : UserControl
    {
        /// <summary>
        /// Loads the matching XAML layout.
        /// </summary>
        public StepCheckingComponentsPanel()
        {
            this.InitializeComponent();
        }
    }
}
