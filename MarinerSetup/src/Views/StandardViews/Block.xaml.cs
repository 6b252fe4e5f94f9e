using System.Windows.Controls;

namespace MarinerSetup.Views.StandardViews
{
    /// <summary>
    /// Interaction logic for Block.xaml
    /// </summary>
    public partial class Block : UserControl
    {
        /// <summary>
        /// Loads the matching XAML, which holds only an empty named grid.
        /// </summary>
        public Block()
        {
            this.InitializeComponent();
        }
    }

}
