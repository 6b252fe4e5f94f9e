/*
 * View model for one database row in the management list. When the database is attached over a
 * local connection, it lists the data, log and optional file-store paths. It also offers create,
 * attach, detach, backup and restore. Create and attach open other views and then refresh
 * attachment-dependent state through DBAttachingChanged. Detach and restore, when a check callback
 * is given, hand their work to CheckAsyncADEActions as a delegate and run it at once only when
 * that returns true. The fields _progressForm and _PathToRestoryCopyFile carry the deferred
 * restore's inputs, and the nested FilePathViewModel wraps one path with its folder and an
 * open-folder command.
 */
using BaseLib;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using DBSettings.Services;
using System.IO;
using System.Windows;
using Message = UIMessager.Services.Message;
using UIMessager.Forms;

namespace DBSettings.ViewModels.ManageDB
{
    using DBSettings.Properties;

    class ManageDBViewModel : NotificationObject
    {
        bool _IsManagementDBAvailable;
        /// <summary>
        /// Set after each backup attempt: the chosen file on success, null on failure.
        /// </summary>
        FilePathViewModel _LastBuckupCopyFilePath;
        Action OnDataBaseChanged;
        Func<Action, bool> CheckAsyncADEActions;
        Func<bool> UploadingOrDownloadingIsRunning;
        ProgressForm _progressForm;
        /// <summary>
        /// Filled by OnDoRestoreCopy before the check callback is invoked, so a deferred
        /// DoRestoreCopyAndCloseWaitingForm reads the values from the latest restore request.
        /// </summary>
        string _PathToRestoryCopyFile;

        #region Commands

        public DelegateCommand CreateNewDBCommand { get; private set; }

        public DelegateCommand AttachDBCommand { get; private set; }

        public DelegateCommand DetachDBCommand { get; private set; }

        public DelegateCommand DoBackupCommand { get; private set; }

        public DelegateCommand DoRestoreCopyCommand { get; private set; }

        #endregion // Commands

        #region Properties

        public bool IsManagementDBAvailable
        {
            get { return _IsManagementDBAvailable; }
            set
            {
                _IsManagementDBAvailable = value;
                RaisePropertyChanged(() => IsManagementDBAvailable);
            }
        }

        public IManageableDB DB { get; private set; }

        public List<FilePathViewModel> DBFilePathList { get; private set; }

        public FilePathViewModel LastBuckupCopyFilePath
        {
            get
            {
                return _LastBuckupCopyFilePath;
            }
            private set
            {
                _LastBuckupCopyFilePath = value;
                RaisePropertyChanged(() => LastBuckupCopyFilePath);
            }
        }

        #endregion // Properties    

        #region Init

        /// <summary>
        /// Both callbacks may be null; every use checks for null first.
        /// </summary>
        public ManageDBViewModel(IManageableDB db, Action onDataBaseChanged,
             Func<bool> uploadingOrDownloadingIsRunning, Func<Action, bool> onCheckAsyncADEActions)
        {
            OnDataBaseChanged = onDataBaseChanged;
            CheckAsyncADEActions = onCheckAsyncADEActions;
            UploadingOrDownloadingIsRunning = uploadingOrDownloadingIsRunning;
            this.DB = db;

            // Paths are listed only for an attached database on a local connection; otherwise
            // DBFilePathList stays null.
            if (this.DB.Attached && SavedConnectionSettings.IsLocalConnection())
                DBFilePathList_Initialize();

            Commands_Initialize();
        }

        void Commands_Initialize()
        {
            CreateNewDBCommand = new DelegateCommand(OnCreateNewDB);
            AttachDBCommand = new DelegateCommand(OnAttachDB);
            DetachDBCommand = new DelegateCommand(OnDetachDB);

            // Backup and restore are enabled only while attached; DBAttachingChanged makes the
            // buttons re-query this.
            DoBackupCommand = new DelegateCommand(OnDoBackup, () => this.DB.Attached);
            DoRestoreCopyCommand = new DelegateCommand(OnDoRestoreCopy, () => this.DB.Attached);
        }

        void DBAttachingChanged()
        {
            // Runs after every create, attach, detach and restore; the list is rebuilt when
            // attached and left as it was when not.
            if (this.DB.Attached && SavedConnectionSettings.IsLocalConnection())
                DBFilePathList_Initialize();

            DoBackupCommand.RaiseCanExecuteChanged();
            DoRestoreCopyCommand.RaiseCanExecuteChanged();
        }

        void DBFilePathList_Initialize()
        {
            DBFilePathList = new List<FilePathViewModel>();
            var DBPath = new FilePathViewModel((this.DB as DB).Path);
            DBFilePathList.Add(DBPath);

            // The log file is assumed to sit beside the data file, e.g. Path "D:\Data\Main.mdf"
            // with LogNameWithExtension "Main_log.ldf" gives "D:\Data\Main_log.ldf".
            var LogPath = new FilePathViewModel(Path.Combine(Path.GetDirectoryName((this.DB as DB).Path), (this.DB as DB).LogNameWithExtension));
            DBFilePathList.Add(LogPath);

            // The file-store folder is a third entry, added only for databases with a file store.
            if(this.DB.HasFileStore)
            {                
                var DBFolderFielsPath = new FilePathViewModel((this.DB as DbWithFiles).FileFolderPath);
                DBFilePathList.Add(DBFolderFielsPath);
            }

            RaisePropertyChanged(() => DBFilePathList);
        }
        #endregion

        #region CommandExecutes 

        void OnCreateNewDB()
        {
            ViewCreator.CreateDBView_Show(this.DB, false);
            // Runs after the view call returns, so command states reflect whatever the view
            // changed.
            DBAttachingChanged();
        }


        void OnAttachDB()
        {
            ViewCreator.AttachDBView_Show(this.DB);
            DBAttachingChanged();
        }

        void OnDetachDB()
        {
            // A false return from this callback aborts the detach before the confirmation; a
            // missing callback lets it proceed.
            if (UploadingOrDownloadingIsRunning != null && !UploadingOrDownloadingIsRunning())
                return;

            if (Message.MsgConfirm.Show(string.Format(Resources.qDetachDB, this.DB.Name)) != MessageBoxResult.Yes)
                return;

            // The form is closed inside onDetachDB, whether that runs here or later through the
            // check callback.
            var progressForm = new ProgressForm();
            progressForm.Show();

            // Without a check callback the detach runs directly; with one, it runs here only when
            // the callback returns true.
            if (CheckAsyncADEActions == null || CheckAsyncADEActions(() => { onDetachDB(progressForm); }))
            {
                onDetachDB(progressForm);
            }
        }

        void onDetachDB(ProgressForm progressForm)
        {
            Detach();
            if (OnDataBaseChanged != null)
                OnDataBaseChanged();
            progressForm.Close();
        }

        /// <summary>
        /// Errors are shown to the user and not rethrown; DBAttachingChanged still runs so the
        /// commands follow the real Attached state.
        /// </summary>
        void Detach()
        {
            try
            {
                Module.HideContentOnMainWindow(false, false);
                this.DB.DetachDB();
            }
            catch (UIMessager.Services.UserMsgManager.UserMsgException e)
            {
                e.Show();
            }
            catch (Exception e)
            {
                new UserMsg().Show(e, true);
            }

            DBAttachingChanged();
        }

        void OnDoBackup()
        {
            var defaultFileName = BackupDBManger.GetDefaultBakFileName(this.DB);
            var fileName = FileDialogManager.ChooseFileForSaving("bak", defaultFileName, "Database Backup");

            if (fileName == null)
                return;

            if (BackupDBManger.BackupDB(this.DB, fileName))
                LastBuckupCopyFilePath = new FilePathViewModel(fileName);
            else
                LastBuckupCopyFilePath = null;
        }

        private void OnDoRestoreCopy()
        {
            // Without a check callback the restore runs synchronously,
            // UploadingOrDownloadingIsRunning is not consulted, and the progress form appears only
            // after a file is confirmed.
            if(CheckAsyncADEActions == null)
            {
                DoRestoreCopy();
            }
            else
            {
                if (UploadingOrDownloadingIsRunning != null && !UploadingOrDownloadingIsRunning())
                    return;

                // In this branch the progress form is shown before the file dialog and is closed
                // here when no file is confirmed, or else by DoRestoreCopyAndCloseWaitingForm.
                _progressForm = new ProgressForm(Resources.txtRestoreExecuting);
                _progressForm.Show();
                _PathToRestoryCopyFile = ChooseFileAndConfirmation();
                if(_PathToRestoryCopyFile != null)
                {
                    if (CheckAsyncADEActions(DoRestoreCopyAndCloseWaitingForm))
                    {
                        DoRestoreCopyAndCloseWaitingForm();
                    }
                }
                else
                    _progressForm.Close();
            }
        }

        /// <summary>
        /// Invoked with no arguments by the check callback, so its inputs come from
        /// _PathToRestoryCopyFile and _progressForm. OnDataBaseChanged is called only when it is
        /// set.
        /// </summary>
        void DoRestoreCopyAndCloseWaitingForm()
        {
            ExecuteRestore(_PathToRestoryCopyFile);
            if (OnDataBaseChanged != null)
                OnDataBaseChanged();
            _progressForm.Close();
        }


        private void DoRestoreCopy()
        {
            string path = ChooseFileAndConfirmation();
            if (path != null)
            {
                var waitingForm = new ProgressForm(Resources.txtRestoreExecuting);
                waitingForm.Show();
                ExecuteRestore(path);
                waitingForm.Close();

            }
        }

        void ExecuteRestore(string path)
        {
            // Main window content is hidden before restoring, as it is before detaching.
            Module.HideContentOnMainWindow(false, false);
            if (RestoreDBManger.RestoreDB(path, this.DB))
                Message.MsgInformation.Show(Resources.mRestoreOk);
            else
                Message.MsgError.Show(Resources.erFailedToRestoreDB);

            // Refreshes command and path state after both success and failure.
            DBAttachingChanged();
        }

        string ChooseFileAndConfirmation()
        {
            string path = FileDialogManager.ChooseFileForOpening("bak", null, "Database Backup");

            // Null is returned both when no file is chosen and when the confirmation is not Yes,
            // so callers treat the two cases the same.
            if (path != null)
                if (Message.MsgConfirm.Show(string.Format(Resources.qRestoreDB, this.DB.Name, path)) != MessageBoxResult.Yes)
                    return null;

            return path;
        }
        #endregion // CommandExecutes
        #region Support classes

        internal class FilePathViewModel : NotificationObject
        {
            #region Fields


            string _FolderPath;
            string _FullPath;
            #endregion // Fields

            #region Commands

            public DelegateCommand OpenFolderCommand { get; private set; }
            #endregion // Commands
            #region Properties

            public string FolderPath
            {
                get { return _FolderPath; }
                private set
                {
                    _FolderPath = value;
                    RaisePropertyChanged(() => FolderPath);
                }
            }

            public string FullPath
            {
                get { return _FullPath; }
                private set
                {
                    _FullPath = value;
                    RaisePropertyChanged(() => FullPath);
                }
            }

            #endregion // Properties

            #region Init

            public FilePathViewModel(string path)
            {
                FullPath = path;
                // For the file-store entry this is the folder's parent, e.g. "D:\Data\Files" gives
                // "D:\Data".
                FolderPath = Path.GetDirectoryName(path);
                OpenFolderCommand = new DelegateCommand(OnOpenFolder);
            }
            #endregion // Init

            #region CommandExecutes

            void OnOpenFolder()
            {
                // Path.Combine with one argument returns it unchanged, so this opens FolderPath.
                FileManager.OpenFile(Path.Combine(this.FolderPath), null);
            }
            #endregion // CommandExecutes
        }

        #endregion // Support classes
    }
}
