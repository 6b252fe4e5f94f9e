/*
 * Restores or attaches a SQL Server database together with its FILESTREAM file store. RestoreNewDB
 * creates the target folders and runs RESTORE WITH REPLACE, moving the three logical files of the
 * standard backups (DB, DB_log, DB_files) to paths built from Name and FileStoreFolderName.
 * Attach_DB builds the same kind of paths and calls attach. attach returns its exception instead
 * of throwing it, so a first failure can be followed by a file access grant and one more try. Both
 * public methods wait for the database through TestConnection before setting the Attached state
 * kept in DB.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using BaseLib;
using DBSettings.Services;
using UIMessager.Services;

namespace DBSettings
{
    using DBSettings.Properties;

    /// <summary>
    /// Database with a FILESTREAM file store: the store is the folder FileStoreFolderName inside a
    /// chosen folder, restored and attached together with the data and log files.
    /// </summary>
    public class DbWithFiles : DB, IManageableDB
    {
        /// <summary>
        /// Logical name of the file store and its filegroup in the standard backups.
        /// </summary>
        public static readonly string LOGIC_DB_FILES_NAME = "DB_files";
        /// <summary>
        /// Named in the attach statement as the default FILESTREAM filegroup of the database.
        /// </summary>
        public static readonly string FILESTREAM_GROUP_NAME = "FileStreamGroup";

        /// <summary>
        /// CreateDBManager reads this to decide that the cast to DbWithFiles is the one to make.
        /// </summary>
        public bool HasFileStore { get { return true; } }

        /// <summary>
        /// A folder name, not a full path: GetFileStorePath appends it to a parent folder, so
        /// parent C:\Data and name Files give C:\Data\Files.
        /// </summary>
        public string FileStoreFolderName { get; private set; }

        /// <summary>
        /// Path of the file store of the attached database, as the server reports it.
        /// </summary>
        public string FileFolderPath
        {
            // Type 2 in sys.database_files is the FILESTREAM container; GetPhysicalName gives null
            // when the database can't be reached.
            get { return GetPhysicalName(2); }
        }

        public DbWithFiles(string dbName, string logicDbName, string fileStoreFolderName) : base(dbName, logicDbName)
        {
            FileStoreFolderName = fileStoreFolderName;
        }

        /// <summary>
        /// Opens the protected Attached setter of DB; DBManager.GetDatabaseListWithState calls it
        /// after a passed test, and so do this class's restore and attach.
        /// </summary>
        public void SetDBAttached()
        {
            Attached = true;
        }

        #region Folders

        /// <summary>
        /// The standard parent of the store is the module's database folder, the same folder that
        /// holds the standard data file and backup.
        /// </summary>
        public string GetStandartFileFolderDB()
        {
            return Module.DataBaseDirectory;
        }

        public bool StandartFileStoreFolderIsExist()
        {
            return Directory.Exists(GetFileStorePath(GetStandartFileFolderDB()));
        }

        /// <summary>
        /// The server creates the store folder itself, so it must not exist yet.
        /// </summary>
        public bool CanCreateFileStoreInFolder(string folderPath)
        {
            return !Directory.Exists(GetFileStorePath(folderPath));
        }

        /// <summary>
        /// The folder of the data file when the store lies beside it, else null.
        /// </summary>
        public string GetFileFolderOrNullByDbPath(string dbPath)
        {
            // For C:\Data\Main.mdf the folder is C:\Data, and it is returned only when C:\Data
            // plus FileStoreFolderName exists.
            string folder = System.IO.Path.GetDirectoryName(dbPath);
            return Directory.Exists(GetFileStorePath(folder)) ? folder : null;
        }

        private string GetFileStorePath(string folderPath)
        {
            return System.IO.Path.Combine(folderPath, FileStoreFolderName);
        }

        #endregion

        /// <summary>
        /// newPathForDB is the folder for the data and log files; fileStoreFolderPath is the parent
        /// folder of the store. DB.RestoreDB calls this after setting single-user mode, and
        /// CreateDBManager calls it after CanCreateDBFromBackup.
        /// </summary>
        public void RestoreNewDB(string restorePath, string newPathForDB, string fileStoreFolderPath)
        {
            // Both parent folders are made first so the MOVE targets have an existing directory;
            // the store folder itself is left for the server to create.
            BaseLib.FileManager.CreatePublicFolder(newPathForDB);
            BaseLib.FileManager.CreatePublicFolder(fileStoreFolderPath);

            SqlConnection connection = ConnectionManager.GetLocalConnectionForSQLLogin();
            try
            {
                // The batch switches to master itself; REPLACE overwrites a database of the same
                // name, and each MOVE needs the logical name to match one in the backup, or the
                // restore fails.
                string sqlRestoreDB = "USE master RESTORE DATABASE @dbName FROM  DISK = @restorePath"
                        + " WITH REPLACE, "
                        + "MOVE @logicDbName TO @dbPath, "
                        + "MOVE @logicDbLogName TO @dbLogPath, "
                        + "MOVE @logicDbFilesName TO @fileStorePath"
                        + ";";

                var command = new SqlCommand(sqlRestoreDB, connection);
                command.Parameters.AddWithValue("@dbName", LogicName);
                command.Parameters.AddWithValue("@restorePath", restorePath.Trim());
                command.Parameters.AddWithValue("@logicDbName", DBManager.LOGIC_DB_NAME);
                command.Parameters.AddWithValue("@dbPath", GetDBPathByFolder(newPathForDB));
                command.Parameters.AddWithValue("@logicDbLogName", DBManager.LOGIC_DB_LOG_NAME);
                command.Parameters.AddWithValue("@dbLogPath", GetDBLogPathByFolder(newPathForDB));
                command.Parameters.AddWithValue("@logicDbFilesName", LOGIC_DB_FILES_NAME);
                command.Parameters.AddWithValue("@fileStorePath", GetFileStorePath(fileStoreFolderPath));
                // A restore of a large backup can outlast the default command timeout.
                command.CommandTimeout = SavedConnectionSettings.LongTimeOut;
                connection.Open();
                command.ExecuteNonQuery();
                // Closed before the test, which opens its own connection through
                // ConnectionManager.
                connection.Close();

                // With the default sleep, a failed first connection is retried once after 3000 ms,
                // and failures are written to the log.
                if (!TestConnection(testStateOnOldClientProgram: false, showErrorIfFalse: true))
                {
                    // Carries a resource message; the catch below rethrows UserMsgException
                    // unchanged so this message is not replaced by the generic wrap.
                    new UserMsg().Throw(() => Resources.erFailedToCreateDB, new Exception("Can't wake up DB after creating from backup!"));
                }
                // Attached is set only after the database has answered a connection.
                SetDBAttached();
                AppManager.WriteLog(string.Format("DB {0} is created successfully.", LogicName));
            }
            catch (UserMsgManager.UserMsgException)
            {
                throw;
            }
            catch (Exception exc)
            {
                // Other errors are wrapped without a resource message, unlike Attach_DB, which
                // uses erBadAttach.
                new UserMsg().Throw(exc);
            }
            finally
            {
                // Needed when an exception comes before the Close above.
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }

        /// <summary>
        /// As DbWithoutFiles.Attach_DB: a first failure is taken for a file access problem, full
        /// access to the data and log files is granted through the admin task and the attach is
        /// tried once more.
        /// </summary>
        public void Attach_DB(string pathFolderDB, string fileStoreFolderPath)
        {
            AppManager.WriteLog(string.Format("Try attach DB {1}: (DB in Folder {0}, files in {2}).", pathFolderDB, LogicName, fileStoreFolderPath));
            try
            {
                string dbPath = GetDBPathByFolder(pathFolderDB);
                string dbLogPath = GetDBLogPathByFolder(pathFolderDB);
                string fileStorePath = GetFileStorePath(fileStoreFolderPath);

                // A failure here is not thrown yet, because the code first tries a repair and a
                // second attempt.
                Exception ex = attach(dbPath, dbLogPath, fileStorePath);
                if (ex != null)
                {
                    AppManager.WriteLog(ex, string.Format("The first attempt to attach DB {1}: (DB in Folder {0}) is failed!", pathFolderDB, LogicName));
                    // Access is granted only to the data and log file paths, not to the store
                    // folder. When the grant does not succeed, the first failure is thrown.
                    if (!FileManager.SetFullAccessForFiles_RunAsAdmin(dbPath, dbLogPath, 2, AdminTaskManager.TaskManager.GetAssemblyLocation()))
                        throw ex;
                    // If the second try also fails, its exception is the one thrown.
                    Exception newEx = attach(dbPath, dbLogPath, fileStorePath);
                    if (newEx != null)
                        throw newEx;
                }

                if (!TestConnection(testStateOnOldClientProgram: false, showErrorIfFalse: true))
                {
                    new UserMsg().Throw(() => Resources.erBadAttach, new Exception("Can't wake up DB after attaching"));
                }
                SetDBAttached();
                AppManager.WriteLog(string.Format("DB {0} is attached successfully.", LogicName));
            }
            catch (UserMsgManager.UserMsgException)
            {
                throw;
            }
            catch (Exception exc)
            {
                // Any other failure, including one of the second try, reaches the user as
                // erBadAttach.
                new UserMsg().Throw(() => Resources.erBadAttach, exc);
            }
        }

        /// <summary>
        /// Returns null on success and the caught exception on failure.
        /// </summary>
        private Exception attach(string dbPath, string dbLogPath, string fileStorePath)
        {
            // CREATE DATABASE takes no parameters for names and paths, so the statement is built
            // on the server from the parameters, with quotes doubled.
            string sqlAttachDB = "DECLARE @sql nvarchar(max) = N'CREATE DATABASE ' + QUOTENAME(@dbName)"
                + " + N' ON (FILENAME = N''' + REPLACE(@dbPath, N'''', N'''''') + N'''),'"
                + " + N' (FILENAME = N''' + REPLACE(@dbLogPath, N'''', N'''''') + N'''),'"
                + " + N' FILEGROUP ' + QUOTENAME(@groupName) + N' CONTAINS FILESTREAM DEFAULT'"
                + " + N' (NAME = N''' + REPLACE(@logicDbFilesName, N'''', N'''''') + N''', FILENAME = N''' + REPLACE(@fileStorePath, N'''', N'''''') + N''')'"
                + " + N' FOR ATTACH;'; EXEC(@sql);";

            // This connection is not bound to the database being attached, so it is switched to
            // master after Open.
            SqlConnection connection = ConnectionManager.GetLocalConnectionForSQLLogin();
            try
            {
                var command = new SqlCommand(sqlAttachDB, connection);
                command.Parameters.AddWithValue("@dbName", LogicName);
                // Paths are trimmed because stray spaces from a folder picker would become part of
                // the file name the server looks for.
                command.Parameters.AddWithValue("@dbPath", dbPath.Trim());
                command.Parameters.AddWithValue("@dbLogPath", dbLogPath.Trim());
                command.Parameters.AddWithValue("@groupName", FILESTREAM_GROUP_NAME);
                command.Parameters.AddWithValue("@logicDbFilesName", LOGIC_DB_FILES_NAME);
                command.Parameters.AddWithValue("@fileStorePath", fileStorePath.Trim());
                connection.Open();
                connection.ChangeDatabase("master");
                command.ExecuteNonQuery();
                // Null tells Attach_DB that the attach succeeded.
                return null;
            }
            catch (Exception exc)
            {
                // Returned rather than thrown, so the caller can log it and decide whether to
                // retry.
                return exc;
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
        }
    }
}
