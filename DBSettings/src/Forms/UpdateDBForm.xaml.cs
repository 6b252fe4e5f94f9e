/*
 * Window where the user picks an update package and installs it into the current database, with
 * the database state shown through bindings on an IDBUpdatedState. The constructor checks the
 * connection before building any UI; Load then sets the state as DataContext. The Update command
 * is bound only while the window is loaded, and closing after any install attempt makes Analyzer
 * re-examine the database. The three callbacks are only kept to be handed on to the database
 * management view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BaseLib;
using DBSettings.Services;
using DBSettings.Updating;
using Microsoft.Win32;
using DBServices;

namespace DBSettings.Forms
{
    /// <summary>
    /// Interaction logic for UpdateDBForm.xaml
    /// </summary>
    public partial class UpdateDBForm : Window
    {
        /// <summary>
        /// True only when the connection check passed and Load obtained a state.
        /// </summary>
        public bool IsLoad { 
            get 
            {return _isLoad; } 
        }
        /// <summary>
        /// Reads through _DBUpdatedState, which Load assigns only when a state was found.
        /// </summary>
        public bool IsActualState { get { return _DBUpdatedState.IsActualState; } }

        private IDBUpdatedState _DBUpdatedState;
        private bool _isLoad = false;
        private Action OnDataBaseChanged;
        private Func<Action, bool> CheckAsyncADEActions;
        private Func<bool> UploadingOrDownloadingIsRunning;
        /// <summary>
        /// Set by any install attempt, whatever its result, and read when the window closes.
        /// </summary>
        private bool IsUpdated = false; 
        /// <summary>
        /// Create form with info about DB and program version and it's updating.
        /// </summary>
        public UpdateDBForm(Action onDataBaseChanged = null, Func<bool> uploadingOrDownloadingIsRunning = null, Func<Action, bool> onCheckAsyncADEActions = null, IDBUpdatedState DBUpdatedState = null)
        {
            OnDataBaseChanged = onDataBaseChanged;
            CheckAsyncADEActions = onCheckAsyncADEActions;
            UploadingOrDownloadingIsRunning = uploadingOrDownloadingIsRunning;

            // On a failed check the error is shown and InitializeComponent is skipped, so the
            // window has no content and IsLoad stays false.
            if (!Analyzer.TestConnectionAndDBs())
            {
                _isLoad = false;
                UIMessager.Services.Message.MsgError.Show(DBSettings.Properties.Resources.erBadConnection);
            }
            else
            {
                InitializeComponent();
                Load(DBUpdatedState);
            }
        }
        private void InitializeCommands()
        {
            // Bound on btnPanel when the window loads and removed on unload, so the command
            // handlers act only while the window is shown.
            CommandBinding cmdBindUpdate = new CommandBinding(DBSettingsCommands.Update);
            cmdBindUpdate.Executed += cmdUpdate_Executed;
            cmdBindUpdate.CanExecute += cmdUpdate_CanExecute;
            btnPanel.CommandBindings.Add(cmdBindUpdate);
        }
        private void ClearCommands()
        {
            btnPanel.CommandBindings.Clear();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            InitializeCommands();
        }
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            ClearCommands();
        }
        private void Load(IDBUpdatedState DBUpdatedState)
        {
            // Without a state from the caller the current one is loaded; if that also gives null,
            // DataContext stays unset and IsLoad stays false.
            if (DBUpdatedState == null)
                DBUpdatedState = DBVersion.LoadUpdatedDBState(true);

            if(DBUpdatedState != null)
            {
                DataContext = _DBUpdatedState = DBUpdatedState;
                _isLoad = true;
            }

            // Filled in every case, even when no state could be loaded.
            txtProgramVersion.Text = AppManager.CommonInfo.Version.ToString();
        }

        private void BtnView_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.RestoreDirectory = true;
            // The package extension forms both the description and the pattern, e.g. ext gives
            // "(*.ext)|*.ext".
            dialog.Filter = string.Format("(*.{0})|*.{0}", DBUpdates.UpdatePackageExtension);
            // The default folder is offered only while no package has been chosen.
            if (txtPackageName.Text == string.Empty)
                dialog.InitialDirectory = DBUpdates.DefaultDirectoryName;

            bool? result = dialog.ShowDialog();

            if (result == true && dialog.FileName != null)
                txtPackageName.Text = dialog.FileName;
        }

        private void cmdUpdate_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Main window content is hidden first, with the database counted as attached but not
            // at the current version.
            Module.HideContentOnMainWindow(dbIsAttached: true, dBVersionIsActual: false);

            string packageName = txtPackageName.Text.Trim();
            // The state is passed by ref, so the installer may update it.
            Result dbUpdateResult = DBUpdates.InstallUpdatesPackage(packageName, ref _DBUpdatedState);
            // Forces the state text to re-read its bound value after installation.
            txt_dbState.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
            IsUpdated = true; 

            // The form stays open unless every step ran, so the user can check the outcome, for
            // example through the results link.
            if (dbUpdateResult == Result.AllExecute)
                Close();
        }
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void Window_Closed(object sender, EventArgs e) 
        {
            // Re-analysis runs only when an install was attempted.
            if (IsUpdated)
                Analyzer.DBUpdaterInfo.AnalyzeDBState();
        }
        
        private void HyperlinkManageDB_Click(object sender, RoutedEventArgs e)
        {
            Close(); // close form else form will be behind of server manager form in this case
            // The same callbacks the constructor received are passed on.
            ViewCreator.ManageDBView_Show(OnDataBaseChanged, UploadingOrDownloadingIsRunning, CheckAsyncADEActions);
        }
        private void HyperlinkResults_Click(object sender, RoutedEventArgs e)
        {
            DBUpdates.OpenResultDir(DBUpdates.LastResultDirPath);
        }
        
        void cmdUpdate_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled for any non-empty text; whitespace-only text passes here but is trimmed to
            // an empty package name before installing.
            e.CanExecute = (txtPackageName.Text != string.Empty);
        }
    }
}
