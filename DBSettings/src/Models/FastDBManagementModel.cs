/*
 * Sorts a list of databases into status collections once, at construction. For each database it
 * tests the connection, checks whether the server is local, checks whether the data and log files
 * are in the standard folder, and checks whether a file store has NTFS and an enabled Filestream
 * level. The creation and attach collections then drive two background workers.
 * CreateAllNewDBs_Async restores each pending database from its standard backup, and
 * AttachAllDBs_Async attaches each detached one. Results go to the callbacks passed to the
 * constructor. AllDataBaseOk reports whether the pending, missing and remote collections are
 * empty.
 */
using Shared;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using DBServices;
using UIMessager;
using Shared.Managers;
using BaseLib;
using System.ComponentModel;
using Microsoft.Practices.Prism.ViewModel;

namespace DBSettings.Models
{
    class FastDBManagementModel : NotificationObject
    {
        #region Properties

        ////
        // BackgroundWorker
        private BaseBackgroundWorker _BaseBackgroundWorker_CreateDBs;
        /// <summary>
        /// Each worker is bound in the constructor to its own work method and callbacks, so create
        /// and attach runs are started, aborted and checked for cancellation separately.
        /// </summary>
        private BaseBackgroundWorker _BaseBackgroundWorker_AttachDBs;

        /// <summary>
        /// These are filled only by DetermineStatusOfDB. Every branch there adds to at most one
        /// collection and then ends, so a database appears in at most one list, and an attached one
        /// appears in none.
        /// </summary>
        public ObservableCollection<IManageableDB> DBListForCreationNew { get; set; }
        public ObservableCollection<IManageableDB> DBListForAttach { get; set; }
        public ObservableCollection<IManageableDB> DBListNotFound { get; set; }
        public ObservableCollection<IManageableDB> DBListNotNTFS { get; set; }
        public ObservableCollection<IManageableDB> DBListAtRemoteServer { get; set; } //If connection remote and db is not attached
        public ObservableCollection<IManageableDB> DBListFileStreamDisable { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The collections must exist before InitializeModel runs, because classification adds to
        /// them. The workers are built afterwards and are started only through the _Async methods.
        /// </summary>
        public FastDBManagementModel(ObservableCollection<IManageableDB> DBlist, Action OnCreateDBsSuccessfull, Action OnCreateDBsFailed, Action OnAttachDBsSuccessfull, Action OnAttachDBsFailed)
        {
            DBListForCreationNew = new ObservableCollection<IManageableDB>();
            DBListForAttach = new ObservableCollection<IManageableDB>();
            DBListNotFound = new ObservableCollection<IManageableDB>();
            DBListNotNTFS = new ObservableCollection<IManageableDB>();
            DBListAtRemoteServer = new ObservableCollection<IManageableDB>();
            DBListFileStreamDisable = new ObservableCollection<IManageableDB>();

            InitializeModel(DBlist);
            _BaseBackgroundWorker_CreateDBs = new BaseBackgroundWorker(CreateAllNewDBs, OnCreateDBsSuccessfull, OnCreateDBsFailed);
            _BaseBackgroundWorker_AttachDBs = new BaseBackgroundWorker(AttachAllDBs, OnAttachDBsSuccessfull, OnAttachDBsFailed);
        }
        #endregion

        #region Initialization

        private void InitializeModel(ObservableCollection<IManageableDB> DBlist)
        {
            foreach (var item in DBlist)
                DetermineStatusOfDB(item);
        }

        private void DetermineStatusOfDB(IManageableDB db)
        {
            // Both writeToLog and sleep are passed false. A successful connection means nothing is
            // needed, so the database is logged and left out of every collection.
            if (db.TestConnection(false, false)) //Db is attached
            {
                AppManager.WriteLog(string.Format("The database {0}.mdf is already attached.", db.Name));
                return;
            }

            // For a non-local connection no file checks are made, and any unreachable database is
            // listed only as remote.
            if (!DBSettings.Services.SavedConnectionSettings.IsLocalConnection())
            { 
                DBListAtRemoteServer.Add(db);
                AppManager.WriteLog(string.Format("The database {0}.mdf was not found on the server {1}. (Remote trying to attach databases)", db.Name, DBSettings.Services.SavedConnectionSettings.ServerName));
                return;
            }

            // This is read once per database, and a level above zero counts as enabled. It only
            // decides the outcome for databases with a file store.
            bool fileStreamEnabled = FileStreamLevelManager.GetFilestreamLevelInUse() > 0;

            if (db.DBAndLogIsExistInStandartFolder()) //Db not attach, but hdf exist
            {
                // The casts assume any database reporting HasFileStore is a DbWithFiles, or they
                // throw. The checks run in order: folder, then NTFS, then Filestream, and the
                // first failure decides the list. For example, a file-store database on a non-NTFS
                // drive with Filestream off lands only in DBListNotNTFS.
                if (db.HasFileStore && !((DbWithFiles)db).StandartFileStoreFolderIsExist())
                {
                    DBListNotFound.Add(db);
                    AppManager.WriteLog(string.Format("The database {0}.mdf exists. But standart File Folder for database {0}.mdf is not found.", db.Name));
                    return;
                }

                if (db.HasFileStore && !DriveManager.IsNTFSFileSystem(((DbWithFiles)db).GetStandartFileFolderDB()))
                {
                    DBListNotNTFS.Add(db);
                    AppManager.WriteLog(string.Format("Can't attach database {0}.mdf in standart directory, because FileSystem is not NTFS!", db.Name));
                    return;
                }

                if (db.HasFileStore && !fileStreamEnabled)
                {
                    DBListFileStreamDisable.Add(db);
                    AppManager.WriteLog(string.Format("Can't attach database {0}.mdf, because Filestream is disable!", db.Name));
                    return;
                }

                DBListForAttach.Add(db);
                AppManager.WriteLog(string.Format("The database {0}.mdf is NOT attached. User can attach it. Need attach.", db.Name));
            }
            else // db is detach, and mdf file don't exist
            {
                // With no files in the standard folder, creation depends on
                // CanCreateStandartNewDB. The file-store folder check is not repeated, but the
                // NTFS and Filestream checks are.
                if (db.CanCreateStandartNewDB())
                {
                    if (db.HasFileStore && !DriveManager.IsNTFSFileSystem(((DbWithFiles)db).GetStandartFileFolderDB()))
                    {
                        DBListNotNTFS.Add(db);
                        AppManager.WriteLog(string.Format("Can't create database {0}.mdf in standart directory, because FileSystem is not NTFS!", db.Name));
                        return;
                    }

                    if (db.HasFileStore && !fileStreamEnabled)
                    {
                        DBListFileStreamDisable.Add(db);
                        AppManager.WriteLog(string.Format("Can't create database {0}.mdf, because Filestream is disable!", db.Name));
                        return;
                    }

                    DBListForCreationNew.Add(db);
                    AppManager.WriteLog(string.Format("The database {0} is not exist. User can create it.", db.Name));
                }
                else //Not found mdf, Not found backup 
                {
                    DBListNotFound.Add(db);
                    AppManager.WriteLog(string.Format("The database {0}.mdf or its Log is not found.", db.Name));
                }
            }
        }
        #endregion

        #region Create Databases

        public void CreateAllNewDBs_Async()
        {
            _BaseBackgroundWorker_CreateDBs.RunLongOperation_Async();
        }
        public bool CreateAllNewDBs_Abort()
        {
            return _BaseBackgroundWorker_CreateDBs.Abort();
        }

        /// <summary>
        /// Runs on the worker thread, and the argument e is not used. Cancellation is checked
        /// before each database, so a pending cancel stops before the next one and returns false
        /// even if every earlier one succeeded.
        /// </summary>
        private bool CreateAllNewDBs(DoWorkEventArgs e)
        {
            bool allOk = true;

            foreach (var db in DBListForCreationNew)
            {
                if (_BaseBackgroundWorker_CreateDBs.CancellationPending())
                    return false;

                // CreateNewDB is placed before && so that a failure does not skip later databases;
                // allOk only records that at least one failed.
                allOk = CreateNewDB(db) && allOk;

            }

            return allOk;
        }


        /// <summary>
        /// Restores from the standard backup into Module.DataBaseDirectory. A file-store database
        /// also gets its file store in that same directory.
        /// </summary>
        private bool CreateNewDB(IManageableDB db)
        {

            string backup_store_sql_file_path = db.GetStandartBackupForNewDB();
            string mdf_newDB_path = Module.DataBaseDirectory;
            string store_files_DB_path = db.HasFileStore ? mdf_newDB_path : null;

            // The pre-checks return false without writing to the log, unlike a restore failure
            // below. overrideFiles is passed false.
            if (!db.CanCreateDBFromBackup(backup_store_sql_file_path, mdf_newDB_path, false))
                return false;

            if (db.HasFileStore)
            {
                if (!((DbWithFiles)db).CanCreateFileStoreInFolder(store_files_DB_path))
                    return false;
            }

            try
            {
                // HasFileStore selects the RestoreNewDB overload. A database that is not the
                // matching concrete type throws inside the try, so the catch logs the error and
                // the method returns false.
                if (db.HasFileStore)
                    ((DbWithFiles)db).RestoreNewDB(backup_store_sql_file_path, mdf_newDB_path, store_files_DB_path);
                else
                    ((DbWithoutFiles)db).RestoreNewDB(backup_store_sql_file_path, mdf_newDB_path);

                return true;
            }
            catch (Exception exc)
            {
                AppManager.WriteLog(exc);
                return false;
            }
        }

        #endregion

        #region Attach

        public void AttachAllDBs_Async()
        {
            _BaseBackgroundWorker_AttachDBs.RunLongOperation_Async();
        }
        public bool AttachAllDBs_Abort()
        {
            return _BaseBackgroundWorker_AttachDBs.Abort();
        }
        /// <summary>
        /// Same pattern as CreateAllNewDBs: cancellation is checked before each database, and
        /// AttachDB comes before &amp;&amp; so every database is tried.
        /// </summary>
        private bool AttachAllDBs(DoWorkEventArgs e)
        {
            bool allOk = true;

            foreach (var db in DBListForAttach)
            {
                if (_BaseBackgroundWorker_AttachDBs.CancellationPending())
                    return false;

                allOk = AttachDB(db) && allOk;
            }
            return allOk;
        }

        /// <summary>
        /// Attaches from Module.DataBaseDirectory. A file-store database uses its standard file
        /// folder, which DetermineStatusOfDB already found present, on NTFS, and with Filestream
        /// enabled.
        /// </summary>
        private bool AttachDB(IManageableDB db)
        {
            string mdf_DB_path = Module.DataBaseDirectory;
            string store_files_standart_path = db.HasFileStore ? ((DbWithFiles)db).GetStandartFileFolderDB() : null;

            try
            {
                if (db.HasFileStore)
                {
                    ((DbWithFiles)db).Attach_DB(mdf_DB_path, store_files_standart_path);
                }
                else
                    ((DbWithoutFiles)db).Attach_DB(mdf_DB_path);
            }
            catch (UIMessager.Services.UserMsgManager.UserMsgException exc)
            {
                // UserMsgException is handled like any other exception: it is logged and the
                // database is reported as failed.
                AppManager.WriteLog(exc);
                return false;
            }
            catch (Exception exc)
            {
                AppManager.WriteLog(exc);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// True only when nothing is waiting to be created or attached and nothing is missing or
        /// remote. Entries in DBListNotNTFS or DBListFileStreamDisable do not affect the result.
        /// </summary>
        public bool AllDataBaseOk()
        {
            return DBListForCreationNew.Count == 0 && DBListForAttach.Count == 0 && DBListNotFound.Count == 0 && DBListAtRemoteServer.Count == 0;
        }
    }
}
