using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using BaseLib;
using DBSettings.Services;
using DBSettings.Updating;
using UIMessager.Services;

namespace DBSettings
{
    using DBSettings.Properties;

    /// <summary>
    /// A registered SQL Server database: Name is the resource name, which also names the data and
    /// log files (Name.mdf, Name_log.ldf); LogicName is the database name on the server.
    /// </summary>
    public class DB : BaseLib.Services.NotifyPropertyChanged
    {
        /// <summary>
        /// Wait before the second try when a test may come just after an attach or a restore.
        /// </summary>
        private static readonly int WAKE_UP_WAIT_MS = 3000;

        public string Name { get; private set; }
        public string LogicName { get; private set; }

        public string NameWithExtension { get { return Name + ".mdf"; } }
        public string LogNameWithExtension { get { return Name + "_log.ldf"; } }

        /// <summary>
        /// Set from the last test of the database list or by a successful attach, restore or detach.
        /// </summary>
        public bool Attached
        {
            get { return _Attached; }
            protected set
            {
                _Attached = value;
                RaisePropertyChanged(() => Attached);
            }
        }
        private bool _Attached;

        /// <summary>
        /// Path of the data file of the attached database, as the server reports it.
        /// </summary>
        public string Path
        {
            get { return GetPhysicalName(0); }
        }

        public DB(string dbName, string logicDbName)
        {
            Name = dbName;
            LogicName = logicDbName;
        }

        public void SetDBDetached()
        {
            Attached = false;
        }

        #region Files

        public string GetDBPathByFolder(string folderPath)
        {
            return System.IO.Path.Combine(folderPath, NameWithExtension);
        }

        public string GetDBLogPathByFolder(string folderPath)
        {
            return System.IO.Path.Combine(folderPath, LogNameWithExtension);
        }

        public bool DBAndLogIsExistInFolder(string folderPath)
        {
            return File.Exists(GetDBPathByFolder(folderPath)) && File.Exists(GetDBLogPathByFolder(folderPath));
        }

        public bool DBAndLogIsExistInStandartFolder()
        {
            return DBAndLogIsExistInFolder(Module.DataBaseDirectory);
        }

        public bool DBOrLogIsExistInFolder(string folderPath)
        {
            return File.Exists(GetDBPathByFolder(folderPath)) || File.Exists(GetDBLogPathByFolder(folderPath));
        }

        /// <summary>
        /// The standard backup for a new database is Name.bak in the module's database folder.
        /// </summary>
        public string GetStandartBackupForNewDB()
        {
            return System.IO.Path.Combine(Module.DataBaseDirectory, Name + ".bak");
        }

        public string GetStandartBackupOrNullForNewDB()
        {
            string path = GetStandartBackupForNewDB();
            return File.Exists(path) ? path : null;
        }

        public bool CanCreateDBFromBackup(string backupFilePath, string newPathForDB, bool overrideFiles)
        {
            if (string.IsNullOrWhiteSpace(backupFilePath) || !File.Exists(backupFilePath))
                return false;
            return overrideFiles || !DBOrLogIsExistInFolder(newPathForDB);
        }

        public bool CanCreateStandartNewDB()
        {
            return CanCreateDBFromBackup(GetStandartBackupOrNullForNewDB(), Module.DataBaseDirectory, false);
        }

        #endregion

        #region Test

        public bool TestConnection(bool writeToLog = true, bool sleep = false)
        {
            if (tryConnect(writeToLog))
                return true;
            if (!sleep)
                return false;

            Thread.Sleep(WAKE_UP_WAIT_MS);
            return tryConnect(writeToLog);
        }

        /// <summary>
        /// Used after an attach or a restore: waits once for the database to come up. With
        /// testStateOnOldClientProgram the state in CommonData must also load.
        /// </summary>
        public bool TestConnection(bool testStateOnOldClientProgram, bool showErrorIfFalse, bool sleep = true)
        {
            if (!TestConnection(showErrorIfFalse, sleep))
                return false;
            if (testStateOnOldClientProgram)
                return DBVersion.LoadUpdatedDBState(showErrorIfFalse) != null;
            return true;
        }

        private bool tryConnect(bool writeToLog)
        {
            try
            {
                SqlConnection connection = ConnectionManager.GetDBConnection(LogicName);
                connection.Open();
                connection.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (writeToLog)
                    AppManager.WriteLog(exc, string.Format("Can't connect to DB {0}!", LogicName));
                return false;
            }
        }

        #endregion

        #region Backup, restore, detach

        public void BackupDB(string savePath)
        {
            string sqlBackupDB = "BACKUP DATABASE @dbName TO DISK = @savePath WITH INIT;";
            executeOnMaster(sqlBackupDB, savePath.Trim());
            AppManager.WriteLog(string.Format("DB {0} is backed up to {1}.", LogicName, savePath));
        }

        /// <summary>
        /// Restores over the attached database, keeping its files where they are.
        /// </summary>
        public void RestoreDB(string restorePath)
        {
            string dbFolder = System.IO.Path.GetDirectoryName(Path);
            DbWithFiles dbWithFiles = this as DbWithFiles;
            string fileStoreFolder = dbWithFiles != null ? System.IO.Path.GetDirectoryName(dbWithFiles.FileFolderPath) : null;

            setSingleUser();
            if (dbWithFiles != null)
                dbWithFiles.RestoreNewDB(restorePath, dbFolder, fileStoreFolder);
            else
                ((DbWithoutFiles)this).RestoreNewDB(restorePath, dbFolder);
        }

        public void DetachDB()
        {
            try
            {
                setSingleUser();
                executeOnMaster("EXEC sp_detach_db @dbname = @dbName;", null);
                SetDBDetached();
                AppManager.WriteLog(string.Format("DB {0} is detached successfully.", LogicName));
            }
            catch (Exception exc)
            {
                new UserMsg().Throw(() => Resources.erBadDetach, exc);
            }
        }

        /// <summary>
        /// Closes the other connections to the database, so a restore or a detach can take it.
        /// </summary>
        private void setSingleUser()
        {
            SqlConnection.ClearAllPools();
            executeOnMaster("DECLARE @sql nvarchar(max) = N'ALTER DATABASE ' + QUOTENAME(@dbName) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE'; EXEC(@sql);", null);
        }

        private void executeOnMaster(string sql, string path)
        {
            SqlConnection connection = ConnectionManager.GetLocalConnectionForSQLLogin();
            try
            {
                connection.Open();
                connection.ChangeDatabase("master");
                SqlCommand command = new SqlCommand(sql, connection);
                command.Parameters.AddWithValue("@dbName", LogicName);
                if (path != null)
                    command.Parameters.AddWithValue("@savePath", path);
                command.CommandTimeout = SavedConnectionSettings.LongTimeOut;
                command.ExecuteNonQuery();
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }

        /// <summary>
        /// Physical name of the first file of the given type (0 data, 2 file store); null when the
        /// database can't be reached.
        /// </summary>
        protected string GetPhysicalName(int fileType)
        {
            try
            {
                SqlConnection connection = ConnectionManager.GetDBConnection(LogicName);
                SqlCommand command = new SqlCommand("SELECT TOP 1 physical_name FROM sys.database_files WHERE type = @type;", connection);
                command.Parameters.AddWithValue("@type", fileType);
                connection.Open();
                try
                {
                    return command.ExecuteScalar() as string;
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (Exception exc)
            {
                AppManager.WriteLog(exc, string.Format("Can't get files of DB {0}!", LogicName));
                return null;
            }
        }

        #endregion
    }
}
