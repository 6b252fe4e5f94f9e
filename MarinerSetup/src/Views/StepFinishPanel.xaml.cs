using System.Windows.Controls;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for StepFinishPanel.xaml
    /// </summary>
    public partial class StepFinishPanel : UserControl
    {
        /// <summary>
        /// Loads the matching XAML layout.
        /// </summary>
        public StepFinishPanel()
        {
            this.InitializeComponent();
        }
    }
}
