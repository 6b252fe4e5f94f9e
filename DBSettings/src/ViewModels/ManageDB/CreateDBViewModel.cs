/*
 * View model for a dialog that creates a database from a backup file. The constructor wires a
 * BackgroundWorker and the commands, then seeds the paths from the database's standard backup and
 * Module.DataBaseDirectory. The Choose* commands update a path and ask CreateDBCommand to
 * re-evaluate CanCreateDB. OnAttachDB validates the inputs on the UI thread and starts the worker,
 * whose DoWork calls CreateDBManager.CreateDB. The completion handler then closes the view on
 * success or reports failure, and the window refuses to close while the worker is busy.
 */
using BaseLib;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.ComponentModel;
using System.Windows;

using ViewModelBaseSolutions;
using DBSettings.Updating;
using Message = UIMessager.Services.Message;

namespace DBSettings.ViewModels.ManageDB
{
    using DBSettings.Properties;

    class CreateDBViewModel : WindowViewModel
    {
        /// <summary>
        /// One worker is reused for every attempt; OnAttachDB starts it only when it is not busy,
        /// so repeated clicks during a run do nothing.
        /// </summary>
        BackgroundWorker _BackgroundWorker_CreateDB;
        #region Fields
        string _BackupPath;
        string _DBPath;
        string _DBFileFolderPath;
        bool _CanOverride;
        bool _UseOnlyBaseBackup;
        bool _IsLoading;
        #endregion // Fields

        #region Commands

        public DelegateCommand CreateDBCommand { get; private set; }

        public DelegateCommand ChooseBackupPathCommand { get; private set; }

        public DelegateCommand ChooseDbPathCommand { get; private set; }

        public DelegateCommand ChooseDbFileFolderPathCommand { get; private set; }
        #endregion // Commands

        #region Properties

        public IManageableDB DB { get; private set; }

        public string BackupPath
        {
            get { return _BackupPath; }
            set
            {
                _BackupPath = value;
                RaisePropertyChanged(() => BackupPath);
            }
        }

        public string DBPath
        {
            get { return _DBPath; }
            set
            {
                _DBPath = value;
                RaisePropertyChanged(() => DBPath);
            }
        }

        public string DBFileFolderPath
        {
            get { return _DBFileFolderPath; }
            set
            {
                _DBFileFolderPath = value;
                RaisePropertyChanged(() => DBFileFolderPath);
            }
        }

        public bool CanOverride
        {
            get { return _CanOverride; }
            set
            {
                _CanOverride = value;
                RaisePropertyChanged(() => CanOverride);
            }
        }

        public bool UseOnlyBaseBackup
        {
            get { return _UseOnlyBaseBackup; }
            set
            {
                _UseOnlyBaseBackup = value;
                RaisePropertyChanged(() => UseOnlyBaseBackup);
            }
        }

        public bool IsLoading
        {
            get { return _IsLoading; }
            set
            {
                _IsLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        #endregion // Properties

        #region Init
        public CreateDBViewModel(IManageableDB db, bool useOnlyBaseBackup)
        {
            _BackgroundWorker_CreateDB = new BackgroundWorker();
            // The shown DoWork never sets e.Cancel, so the completion handler's non-cancelled
            // branch is the one that runs.
            _BackgroundWorker_CreateDB.WorkerSupportsCancellation = false;           
            _BackgroundWorker_CreateDB.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            _BackgroundWorker_CreateDB.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);

            this.DB = db;

            // CreateDBCommand runs OnAttachDB and is gated by CanCreateDB, which is re-queried
            // only where RaiseCanExecuteChanged is called, as in the Choose* handlers.
            CreateDBCommand = new DelegateCommand(OnAttachDB, CanCreateDB);

            ChooseBackupPathCommand = new DelegateCommand(OnChooseBackupPath);

            ChooseDbPathCommand = new DelegateCommand(OnChooseDbPath);

            ChooseDbFileFolderPathCommand = new DelegateCommand(OnChooseDbFileFolderPath);
            // CanOverride starts equal to useOnlyBaseBackup; when it is true, OnAttachDB skips the
            // checks for existing database or log files and file-store folders.
            CanOverride = useOnlyBaseBackup;
            UseOnlyBaseBackup = useOnlyBaseBackup;
            // If this yields null or blank text, CanCreateDB stays false until a backup file is
            // chosen.
            BackupPath = this.DB.GetStandartBackupOrNullForNewDB();
            // The database path and the file-store folder both start at the same directory.
            DBPath = Module.DataBaseDirectory;
            DBFileFolderPath = Module.DataBaseDirectory;
        }

        #endregion

        #region CommandExecutes 

        void OnChooseBackupPath()
        {
            string newpath = FileDialogManager.ChooseFileForOpening("bak", this.DB.Name, "Database Backup");
            // A null result leaves the current path and the command state unchanged; the same
            // holds in the two directory choosers below.
            if (newpath == null)
                return;

            BackupPath = newpath;
            CreateDBCommand.RaiseCanExecuteChanged();
        }

        void OnChooseDbPath()
        {
            string path = FileDialogManager.ChooseDirectory(DBPath, true, Resources.txtDBPath);
            if (path == null)
                return;

            DBPath = path;
            CreateDBCommand.RaiseCanExecuteChanged();
        }

        void OnChooseDbFileFolderPath()
        {
            string path = FileDialogManager.ChooseDirectory(DBFileFolderPath, true, Resources.mNeedSelectFileStroreFolder);
            if (path == null)
                return;

            DBFileFolderPath = path;
            CreateDBCommand.RaiseCanExecuteChanged();
        }

        void OnAttachDB()
        {
            // The NTFS requirement applies only to databases with a file store and is checked
            // before any other validation.
            if(this.DB.HasFileStore)              
                if(!DriveManager.IsNTFSFileSystem(DBFileFolderPath))
                {
                    Message.MsgError.Show(string.Format(Resources.txtNeedNTFSForDBFilesFolder, DBFileFolderPath));
                    return;
                }

            string dirctoryPath = System.IO.Path.GetDirectoryName(DBPath);
            if (!System.IO.File.Exists(BackupPath))
            {
                Message.MsgError.Show(string.Format(Resources.erCreateNewDBBackupNotExist, BackupPath));
                return;
            }

            // When overriding is allowed, the existence checks below are skipped and existing
            // files may be replaced by CreateDB.
            if (!CanOverride)
            {
                if (this.DB.DBOrLogIsExistInFolder(DBPath))
                {
                    Message.MsgError.Show(Resources.erCreateNewDBExistDbOrLog);
                    return;
                }
            }

            if (this.DB.HasFileStore && !CanOverride)
            {
                // HasFileStore is taken to mean DB is a DbWithFiles, which supplies both the
                // folder check and the folder name used in the message.
                if(!(this.DB as DbWithFiles).CanCreateFileStoreInFolder(DBFileFolderPath))
                {
                    Message.MsgError.Show(string.Format(Resources.erCreateNewDBFolderExistFileFolder, 
                        DBFileFolderPath, (this.DB as DbWithFiles).FileStoreFolderName));
                    return;
                }
            }

            if (!_BackgroundWorker_CreateDB.IsBusy)
            {
                // IsLoading goes true before the worker starts and is cleared only in the
                // completion handler.
                IsLoading = true;
                _BackgroundWorker_CreateDB.RunWorkerAsync();
            }
   
        }

       
        public bool CanCreateDB()
        {
            // Example: BackupPath "C:\b.bak", DBPath "C:\Data", DBFileFolderPath "" gives true for
            // a database without a file store and false for one with a file store.
            return !String.IsNullOrWhiteSpace(BackupPath) &&
                   !String.IsNullOrWhiteSpace(DBPath) &&
                  (!this.DB.HasFileStore || !String.IsNullOrWhiteSpace(DBFileFolderPath));

        }


        #endregion // CommandExecutes

        #region Background Worker

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reads the path properties at that moment; its bool
            // result is read back in RunWorkerCompleted.
            e.Result = CreateDBManager.CreateDB(this.DB, BackupPath,
                DBPath, CanOverride, DBFileFolderPath);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A false result and a thrown exception both lead to the same erFailedToCreateDB
            // message; the exception itself is not shown here.
            if(!e.Cancelled)
            {
                // Result is read only if DoWork did not throw, because reading it then rethrows
                // the worker's exception.
                if (e.Error == null && (bool)e.Result == true)
                    base.CloseView();
                else
                    Message.MsgError.Show(Resources.erFailedToCreateDB);

                IsLoading = false;
            }          
        }
        #endregion

        protected override bool WindowViewModel_OnClosingWindow()
        {
            // False exactly while the create worker is running; WindowViewModel consults this when
            // the window is closing.
            return !_BackgroundWorker_CreateDB.IsBusy;
        }
    }
}
