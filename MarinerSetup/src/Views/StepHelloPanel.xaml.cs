using System.Windows.Controls;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for StepHelloPanel.xaml
    /// </summary>
    public partial class StepHelloPanel : UserControl
    {
        /// <summary>
        /// Loads the matching XAML layout.
        /// </summary>
        public StepHelloPanel()
        {
            this.InitializeComponent();
        }
    }
}
