using System.Windows;

namespace BaseApplicationClasses.Views
{
    public partial class ProgramUpdateInfoView : Window
    {
        public ProgramUpdateInfoView()
        {
            InitializeComponent();
        }
    }
}
