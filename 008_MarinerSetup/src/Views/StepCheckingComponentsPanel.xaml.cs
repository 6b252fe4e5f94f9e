using System.Windows.Controls;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for StepCheckingComponentsPanel.xaml
    /// </summary>
    public partial class StepCheckingComponentsPanel : UserControl
    {
        /// <summary>
        /// Loads the matching XAML layout, which here contains only an empty grid.
        /// </summary>
        public StepCheckingComponentsPanel()
        {
            this.InitializeComponent();
        }
    }
}
