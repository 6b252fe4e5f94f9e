/*
 * Creates and shows the setup windows with their view models. The main-window path replaces any
 * current main window. It then links the new window's close request to the SetupViewModel's
 * TryClose, and the view model's OnCloseSetup to the window's Close.
 */
using System.Windows;
using MarinerSetup;
using MarinerSetup.Models;
using MarinerSetup.ViewModels;
using MarinerSetup.Views;
using BaseLib;
using BaseLib.Project_features;
using System.Windows.Threading;

namespace MarinerSetup
{
    class ViewCreator
    {
        public static void LanguageSelectionView_Show()
        {
            var selectionLanguageView = new LanguageSelectionView() { DataContext = new LanguageSelectionViewModel() };
            selectionLanguageView.Show();
        }

        public static void MainWindowView_ShowAndSetMain(SetupSession session = null)
        {
            var mainWindow = Application.Current.MainWindow;
            var newMainWindow = new MainWindow();

            if (mainWindow != null)
            {
                // The new window becomes Application.MainWindow before the old one closes. This
                // matters when the application shuts down on main-window close.
                Application.Current.MainWindow = newMainWindow;
                mainWindow.Close();
            }

            var setupViewModel = new SetupViewModel(session) { OnCloseSetup = newMainWindow.Close };
            newMainWindow.OnCanClose += setupViewModel.TryClose;

            newMainWindow.DataContext = setupViewModel;
            newMainWindow.Show();
        }
    }
}
