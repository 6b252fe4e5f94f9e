/*
 * Code-behind for a user control whose constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Resources.Templates
{
    public partial class PanelSmallBase : UserControl
    {
        public PanelSmallBase()
        {
            this.InitializeComponent();
        }
    }
}
