/*
 * Lets the user restore a new database from a backup file into a chosen folder, with a separate
 * file store folder when the database has one. The host calls Load to hand over the database
 * object, and when the control loads it fills default paths into three SimpleTextField objects
 * behind the path boxes. Clicking create runs FormHasErrors, then CreateDB under a progress
 * window, and raises OnCreatedDBEvent only if the restore succeeds. Databases with a file store
 * are restored through DbWithFiles, the others through DbWithoutFiles.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using UIMessager.Services.Message;
using BaseLib;
using UIMessager.Forms;
using Resources.Validators;

namespace DBSettings.Forms
{
    public partial class CreateDbFromBackupPanel : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Read by SetStandartValues, FormHasErrors and CreateDB, so Load must run before the
        /// Loaded event, as the host form does in its constructor.
        /// </summary>
        private IManageableDB _db;

        #endregion //Private Fields

        #region Events

        public delegate void OnCreatedDB();
        public event OnCreatedDB OnCreatedDBEvent;

        #endregion //Events

        private SimpleTextField DbBackUpPath = new SimpleTextField();
        private SimpleTextField DbPath = new SimpleTextField();
        private SimpleTextField FileFolderPath = new SimpleTextField();

        public CreateDbFromBackupPanel()
        {
            InitializeComponent();

            // An explicit data context on each box overrides the one Load later sets on the panel,
            // so defaults written to these objects reach the boxes.
            txtDbBackUpPath.DataContext = DbBackUpPath;
            txtDbPath.DataContext = DbPath;
            txtFileFolderPath.DataContext = FileFolderPath;
        }

        public void Load(IManageableDB db)
        {
            _db = db;
            this.DataContext = _db;
        }

        private void SetStandartValues()
        {
            DbBackUpPath.Text = _db.GetStandartBackupOrNullForNewDB();
            // The database folder and the file store folder both start at the module's database
            // directory.
            DbPath.Text = DBSettings.Module.DataBaseDirectory;
            FileFolderPath.Text = DBSettings.Module.DataBaseDirectory;
        }

        private Boolean FormHasErrors()
        {
            // Since && binds tighter than ||, this reads A || (HasFileStore && B): the file store
            // box is validated only when there is a file store.
            if (ValidateHelper.HasErrors(EditFields, true) || _db.HasFileStore && ValidateHelper.HasErrors(txtFileFolderPath, true))
            {
                UIMessager.Services.Message.MsgError.Show(UIMessager.Properties.Resources.mErIncorrectInputDate);
                return true;
            }

            // The file store folder must be on NTFS; the box is flagged as well as a message
            // shown.
            if (_db.HasFileStore && (!DriveManager.IsNTFSFileSystem(txtFileFolderPath.Text)))
            {
                ValidateHelper.SetError(txtFileFolderPath, DBSettings.Properties.Resources.mNeedNTFS);
                UIMessager.Services.Message.MsgError.Show(DBSettings.Properties.Resources.mNeedNTFS);
                return true;
            }

            Boolean canOverride = chBox_AllowOverwriting.IsChecked == true;
            String backupPath = txtDbBackUpPath.Text;
            String dbPath = txtDbPath.Text;
            String filefolderPath = txtFileFolderPath.Text;
            // A missing backup file fails whether or not overwriting is allowed.
            if (!File.Exists(backupPath))
            {
                UIMessager.Services.Message.MsgError.Show(String.Format(DBSettings.Properties.Resources.erCreateNewDBBackupNotExist, backupPath));
                return true;
            }

            // When overwriting is allowed, existing database or log files and an existing file
            // store folder are not checked here.
            if (!canOverride)
            {
                if (_db.DBOrLogIsExistInFolder(dbPath))
                {
                    UIMessager.Services.Message.MsgError.Show(DBSettings.Properties.Resources.erCreateNewDBExistDbOrLog);
                    return true;
                }
            }

            if (_db.HasFileStore && (!canOverride))
            {
                // The cast relies on HasFileStore meaning the object is a DbWithFiles; otherwise
                // it throws InvalidCastException.
                if (!((DbWithFiles)_db).CanCreateFileStoreInFolder(filefolderPath))
                {
                    UIMessager.Services.Message.MsgError.Show(String.Format(DBSettings.Properties.Resources.erCreateNewDBFolderExistFileFolder,
                                                            filefolderPath, ((DbWithFiles)_db).FileStoreFolderName));
                    return true;
                }
            }

            return false;
        }

        private void ChooseDbBackup_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog fileDlg = new Microsoft.Win32.OpenFileDialog();
            fileDlg.DefaultExt = ".bak";
            fileDlg.Filter = "Database Backup (.bak)|*.bak";

            Boolean? result = fileDlg.ShowDialog();
            // Only a confirmed choice replaces the path; cancelling keeps the current text.
            if (result == true) txtDbBackUpPath.Text = fileDlg.FileName;
        }

        private void ChooseDBFolder_Click(object sender, RoutedEventArgs e)
        {
            var folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderDialog.Description = DBSettings.Properties.Resources.txtDBPath;
            folderDialog.SelectedPath = txtDbPath.Text;
            folderDialog.ShowNewFolderButton = true;

            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                txtDbPath.Text = folderDialog.SelectedPath;
        }

        private void ChooseFileFiolder_Click(object sender, RoutedEventArgs e)
        {
            var folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderDialog.Description = DBSettings.Properties.Resources.mNeedSelectFileStroreFolder;
            folderDialog.SelectedPath = txtFileFolderPath.Text;
            folderDialog.ShowNewFolderButton = true;

            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                FileFolderPath.Text = folderDialog.SelectedPath;
        }

        private void CreateDB_Click(object sender, RoutedEventArgs e)
        {
            if (FormHasErrors())
                return;

            Boolean canOverride = chBox_AllowOverwriting.IsChecked == true;
            String backupPath = txtDbBackUpPath.Text;
            String dbPath = txtDbPath.Text;
            String filefolderPath = txtFileFolderPath.Text;

            // The progress window stays open during the restore and is closed whether CreateDB
            // returns true or false.
            ProgressForm wait = new ProgressForm();
            wait.Show();

            // On failure the event is not raised, so the host form stays open for another attempt.
            if (CreateDB(backupPath, dbPath, canOverride, filefolderPath))
                AfterCreatingDB();           

            wait.Close();
        }

        private void AfterCreatingDB()
        {
            // With no subscriber the event is null, for example when the panel is used outside the
            // form.
            if (OnCreatedDBEvent != null)
                OnCreatedDBEvent();
        }
        
        private Boolean CreateDB(String backupFile, String dbFolderPath, Boolean canOverride, String fileStoreFolderPath)
        {
            // If this check refuses, a generic failure message is shown and nothing is restored.
            if (!_db.CanCreateDBFromBackup(backupFile, dbFolderPath, canOverride))
            {
                UIMessager.Services.Message.MsgError.Show(DBSettings.Properties.Resources.erFailedToCreateDB);
                return false;
            }

            try
            {
                // Only the DbWithFiles restore takes the extra file store folder.
                if (_db.HasFileStore)
                    ((DbWithFiles)_db).RestoreNewDB(backupFile, dbFolderPath, fileStoreFolderPath);
                else
                    ((DbWithoutFiles)_db).RestoreNewDB(backupFile, dbFolderPath);

                return true;
            }
            catch (Exception exp)
            {
                // Exceptions from the restore are wrapped with the database name, shown through
                // UserMsg and turned into a false result instead of propagating.
                new UserMsg().Show("erFailedToCreateDB",
                    new Exception(String.Format("Failed to create DB {0}!", _db.Name), exp), true);

                return false;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // In the designer, Load has not been called, so filling in defaults would dereference
            // a null _db.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                SetStandartValues();
            }
        }
    }
}
