/*
 * View model for a dialog that attaches a database. The user picks the .mdf file and, when the
 * database has a file store, a folder for its files; the attach command is enabled only when the
 * needed paths are set. Attaching checks the folder's file system and that the database and log
 * exist next to the chosen file, then calls the matching Attach_DB, and asks the view to close
 * once DB reports Attached.
 */
using BaseLib;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.IO;
using UIMessager.Forms;
using static UIMessager.Services.UserMsgManager;

namespace DBSettings.ViewModels.ManageDB
{
    using DBSettings.Properties;

    class AttachDBViewModel : NotificationObject
    {
        #region Properties

        public DelegateCommand AttachDBCommand { get; private set; }

        public DelegateCommand ChooseDbPathCommand { get; private set; }

        public DelegateCommand ChooseDbFileFolderPathCommand { get; private set; }
       
        public IManageableDB DB { get; private set; }

        private string _DBPath;
        public string DBPath
        {
            get { return _DBPath; }
            set
            {
                _DBPath = value;
                RaisePropertyChanged(() => this.DBPath);
            }
        }

        private string _DBFileFolderPath;
        public string DBFileFolderPath
        {
            get { return _DBFileFolderPath; }
            set
            {
                _DBFileFolderPath = value;
                RaisePropertyChanged(() => this.DBFileFolderPath);
            }
        }

        private bool _IsCloseView;
        public bool IsCloseView
        {
            get { return _IsCloseView; }
            set
            {
                _IsCloseView = value;
                RaisePropertyChanged(() => this.IsCloseView);
            }
        }

        #endregion

        #region Constructor

        public AttachDBViewModel(IManageableDB db)
        {
            this.DB = db;

            // Disabled until an .mdf path is set and, for file-store databases, a files folder
            // too; the choose methods call RaiseCanExecuteChanged because DelegateCommand does not
            // re-query on its own.
            AttachDBCommand = new DelegateCommand(OnAttachDB, () =>
            {
               return 
                    !string.IsNullOrWhiteSpace(DBPath) &&
                    (!this.DB.HasFileStore || !string.IsNullOrWhiteSpace(this.DBFileFolderPath));
            });

            ChooseDbPathCommand = new DelegateCommand(OnChooseDbPath);

            ChooseDbFileFolderPathCommand = new DelegateCommand(OnChooseDbFileFolderPath);
        }

        #endregion

        #region Methods

        private void OnChooseDbPath()
        {
            var dbPath = FileDialogManager.ChooseFileForOpening("mdf", this.DB.NameWithExtension, "Database");
            if (dbPath == null) return;

            DBPath = dbPath;
            // The folder is derived from the database path and may be null, leaving the command
            // disabled until a folder is picked. HasFileStore is relied on to mean DB is a
            // DbWithFiles, or the cast throws.
            DBFileFolderPath = this.DB.HasFileStore ? ((DbWithFiles)this.DB).GetFileFolderOrNullByDbPath(dbPath) : null;

            this.AttachDBCommand.RaiseCanExecuteChanged();
        }

        private void OnChooseDbFileFolderPath()
        {
            var initFolder = this.DBFileFolderPath;

            // The dialog opens at the current folder; cancelling returns null and keeps the old
            // value.
            var folder = FileDialogManager.ChooseDirectory(initFolder, false, Resources.mNeedSelectFileStroreFolder);
            if (folder == null) return;

            DBFileFolderPath = folder;

            this.AttachDBCommand.RaiseCanExecuteChanged();
        }

        private void OnAttachDB()
        {
            // Checked before anything else, so a non-NTFS files folder stops the attach with an
            // error.
            if (this.DB.HasFileStore && !DriveManager.IsNTFSFileSystem(this.DBFileFolderPath))
            {
                UIMessager.Services.Message.MsgError.Show(String.Format(Resources.txtNeedNTFSForDBFilesFolder, DBFileFolderPath));
                return;
            }

            // For example, a chosen path of C:\Data\Base.mdf gives C:\Data, which the database and
            // log presence check and Attach_DB both use.
            var targetDir = Path.GetDirectoryName(DBPath);

            if (!this.DB.DBAndLogIsExistInFolder(targetDir))
            {
                UIMessager.Services.Message.MsgError.Show(string.Format(Resources.erNotFoundBDLog, this.DBPath));
                return;
            }

            var progressForm = new ProgressForm();
            progressForm.Show();

            // Errors are shown and not rethrown; finally closes the progress form on every path.
            try
            {
                if (this.DB.HasFileStore)
                    ((DbWithFiles)this.DB).Attach_DB(targetDir, this.DBFileFolderPath);
                else
                    ((DbWithoutFiles)this.DB).Attach_DB(targetDir);
            }
            catch (UserMsgException ex)
            {
                ex.Show();
            }
            catch(Exception ex)
            {
                new UserMsg().Show(ex, true);
            }
            finally
            {
                progressForm.Close();
            }

            // A failed attach leaves Attached false, so the dialog stays open for another try.
            if (this.DB.Attached)
                this.IsCloseView = true;
        }
        #endregion

    }
}
