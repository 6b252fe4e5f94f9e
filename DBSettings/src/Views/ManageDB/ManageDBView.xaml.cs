using System.Windows;
using System.Windows.Controls;

namespace DBSettings.Views.ManageDB
{
    /// <summary>
    /// Логика взаимодействия для ManageDBView.xaml
    /// </summary>
    public partial class ManageDBView : Window
    {
        /// <summary>
        /// Window shell only; InitializeComponent builds the layout declared in XAML.
        /// </summary>
        public ManageDBView()
        {
            InitializeComponent();
        }
    }
}
