/*
 * User control whose code-behind only loads its XAML-defined content when constructed.
 */
using System.Windows.Controls;

namespace Resources.Templates {
    public partial class PanelBottom : UserControl {
        public PanelBottom() {
            InitializeComponent();
        }
    }
}
