using System.Windows.Controls;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for StepHelloPanel.xaml
    /// </summary>
    public partial class StepHelloPanel : UserControl
    {
        /// <summary>
        /// Loads the matching XAML layout, which holds only an empty grid.
        /// </summary>
        public StepHelloPanel()
        {
            this.InitializeComponent();
        }
    }
}
