using System.Windows;

namespace MarinerSetup.Views
{
    /// <summary>
    /// Interaction logic for LanguageSelectionView.xaml
    /// </summary>
    public partial class LanguageSelectionView : Window
    {
        public LanguageSelectionView()
        {
            InitializeComponent();
        }
    }
}
