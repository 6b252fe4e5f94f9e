using System.Windows;
using ViewModelBaseSolutions;

namespace BaseApplicationClasses.Views
{
    public partial class ProgramUpdateInfoView : Window
    {
        public ProgramUpdateInfoView()
        {
            InitializeComponent();
            // Show/ShowDialog set Visibility as a local value, which a style trigger can't change: the view hides
            // itself when its view model asks (hiding also ends ShowDialog).
            DataContextChanged += (s, e) =>
            {
                if (e.NewValue is WindowViewModel vm)
                    vm.PropertyChanged += (o, a) =>
                    {
                        if (a.PropertyName == nameof(WindowViewModel.IsHiddenWindow) && vm.IsHiddenWindow)
                            Hide();
                    };
            };
        }
    }
}
