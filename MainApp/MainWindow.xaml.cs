/*
 * Each menu handler hands its work to a ViewCreator, of BaseApplicationClasses or of DBSettings,
 * or to a helper or form. The two overrides switch which of workArea and dbUpdaterInfo is visible.
 */
using BaseApplicationClasses;
using BaseApplicationClasses.Helpers;
using BaseApplicationClasses.ViewModels;
using BaseLib;
using System.Windows;

namespace MainApp
{
    /// <summary>
    /// The main window: opens the licence, update, database and about windows of BaseApplicationClasses and DBSettings.
    /// </summary>
    public partial class MainWindow : MainWindowBase
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The menu stays; the work area gives its place to the DB state view (update, refresh, continue).
        /// </summary>
        public override void HideContent(bool dbIsAttached, bool userCanLogin, bool dBVersionIsActual)
        {
            // The work area is collapsed before the state view is shown, so the two never share
            // the space.
            workArea.Visibility = Visibility.Collapsed;
            dbUpdaterInfo.Visibility = Visibility.Visible;
        }

        public override void ShowContent()
        {
            dbUpdaterInfo.Visibility = Visibility.Collapsed;
            workArea.Visibility = Visibility.Visible;
        }

        private void License_Click(object sender, RoutedEventArgs e)
        {
            // ShowMainWindow of the current app is passed in as the callback of the licence view.
            ViewCreator.StartView_Show(new StartViewModel(AppMain.CurrentApp.ShowMainWindow, false), true, false);
        }

        private void UpdateSettings_Click(object sender, RoutedEventArgs e)
        {
            ViewCreator.ProgramUpdateSettingsView_Show();
        }

        private void ConnectionSettings_Click(object sender, RoutedEventArgs e)
        {
            DBSettings.ViewCreator.ConnectionSettings_Show();
        }

        private void ManageDB_Click(object sender, RoutedEventArgs e)
        {
            DBSettings.ViewCreator.ManageDBView_Show();
        }

        private void UpdateDB_Click(object sender, RoutedEventArgs e)
        {
            var form = new DBSettings.Forms.UpdateDBForm();
            // The update form is shown modally only when its IsLoad is true; otherwise nothing
            // opens.
            if (form.IsLoad)
                form.ShowDialog();
        }

        private void UserGuide_Click(object sender, RoutedEventArgs e)
        {
            UserGuideHelper.OpenUserGuideFile();
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            // The program name comes from CommonProgrammInfo, set in App to the Client project
            // name.
            ViewCreator.AboutForm_Show(AppManager.CommonInfo.ProgramName);
        }
    }
}
