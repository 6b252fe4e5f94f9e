/*
 * Database kind without a file store that can be created from a backup or attached from existing
 * data and log files on the local SQL Server. Both paths derive the data and log file locations
 * from a target folder through GetDBPathByFolder and GetDBLogPathByFolder and run their statement
 * against master over the SQL-login connection. Each then calls TestConnection and marks the
 * database attached only after it succeeds. Failures surface as UserMsgManager.UserMsgException:
 * ones already raised pass through unchanged and any other exception is wrapped with a resource
 * message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using BaseLib;
using DBSettings.Services;
using UIMessager.Services;
using Shared;
using DBServices;

namespace DBSettings
{
    using DBSettings.Properties;

    public class DbWithoutFiles : DB, IManageableDB
    {
        /// <summary>
        /// Always false, so callers treat this database as having only data and log files.
        /// </summary>
        public bool HasFileStore { get { return false; } }

        public DbWithoutFiles(string dbName, string logicDbName) : base(dbName, logicDbName)
        {
        }

        public void SetDBAttached()
        {
            Attached = true;
        }

        /// <summary>
        /// Restores restorePath over the database named LogicName, using REPLACE so an existing
        /// database of that name is overwritten, and moves the logical data and log files into
        /// newPathForDB.
        /// </summary>
        public void RestoreNewDB(string restorePath, string newPathForDB)
        {
            // The folder must exist before SQL Server can place the moved files there.
            BaseLib.FileManager.CreatePublicFolder(newPathForDB);

            restorePath = restorePath.Trim();
            string dbPath = GetDBPathByFolder(newPathForDB);
            string dbLogPath = GetDBLogPathByFolder(newPathForDB);

            SqlConnection connection = ConnectionManager.GetLocalConnectionForSQLLogin();
            try
            {
                // Opening and closing first makes an unreachable server fail here, before the long
                // restore command runs.
                connection.Open();
                connection.Close();

                string sqlRestoreDB = "USE master RESTORE DATABASE @dbName FROM  DISK = @restorePath"
                        + " WITH REPLACE, "
                        + "MOVE @logicDbName TO @dbPath, "
                        + "MOVE @logicDbLogName TO @dbLogPath"
                        + ";";

                DataSet dataSet = new DataSet();
                // Fill executes the restore; the returned data set is not used. All values other
                // than the statement text go in as parameters.
                var adapter = new SqlDataAdapter(sqlRestoreDB, connection);
                adapter.SelectCommand.Parameters.AddWithValue("@dbName", LogicName);
                adapter.SelectCommand.Parameters.AddWithValue("@restorePath", restorePath);
                adapter.SelectCommand.Parameters.AddWithValue("@logicDbName", DBManager.LOGIC_DB_NAME);
                adapter.SelectCommand.Parameters.AddWithValue("@dbPath", dbPath);
                adapter.SelectCommand.Parameters.AddWithValue("@logicDbLogName", DBManager.LOGIC_DB_LOG_NAME);
                adapter.SelectCommand.Parameters.AddWithValue("@dbLogPath", dbLogPath);
                // A restore can outlast the default command timeout, so the long timeout from the
                // saved settings is used.
                adapter.SelectCommand.CommandTimeout = SavedConnectionSettings.LongTimeOut;
                adapter.Fill(dataSet);

                // A database that restored but does not answer is reported as a creation failure
                // and is not marked attached.
                if (!TestConnection(testStateOnOldClientProgram: false, showErrorIfFalse: true))
                {
                    new UserMsg().Throw(() => Resources.erFailedToCreateDB, new Exception("Can't wake up DB after creating from backup!"));
                }
                SetDBAttached();
                AppManager.WriteLog(string.Format("DB {0} is created successfully.", LogicName));
            }
            catch (UserMsgManager.UserMsgException u)
            {
                // Already a user message, so it is rethrown rather than wrapped a second time by
                // the handler below.
                throw u;
            }
            catch (Exception exc)
            {
                new UserMsg().Throw(exc);
            }
        }

        /// <summary>
        /// Attaches existing files from pathFolderDB, retrying once after an elevated change of
        /// file access if the first attempt fails.
        /// </summary>
        public void Attach_DB(string pathFolderDB)
        {
            AppManager.WriteLog(string.Format("Try attach DB {1}: (DB in Folder {0}).", pathFolderDB, LogicName));
        
            try
            {
                string localConnection = ConnectionManager.GetLocalConnectionForSQLLogin().ConnectionString;
                string dbPath = GetDBPathByFolder(pathFolderDB);
                string dbLogPath = GetDBLogPathByFolder(pathFolderDB);

                AppManager.WriteLog("Attaching...");
                // The private overload returns the error instead of throwing, so this method can
                // decide whether to retry.
                Exception ex = Attach_DB(dbPath, dbLogPath, LogicName, localConnection);
                if (ex != null)
                {
                    AppManager.WriteLog(ex, string.Format("The first attempt to attach DB {1}: (DB in Folder {0}) is failed!", pathFolderDB, LogicName));
                    // The attach is tried again only when this elevated call reports success; if
                    // it reports failure, the first error is thrown, and if the retry fails, the
                    // retry's own error is thrown.
                    if (FileManager.SetFullAccessForFiles_RunAsAdmin(dbPath, dbLogPath, 2, AdminTaskManager.TaskManager.GetAssemblyLocation()))
                    {
                        Exception newEx = Attach_DB(dbPath, dbLogPath, LogicName, localConnection);
                        if (newEx != null)
                        {
                            throw newEx;
                        }
                    }
                    else
                        throw ex;
                }

                // As after a restore, the database is marked attached only once it answers.
                if (!TestConnection(testStateOnOldClientProgram: false, showErrorIfFalse: true))
                {
                    new UserMsg().Throw(() => Resources.erBadAttach, new Exception("Can't wake up DB after attaching"));
                }
                SetDBAttached();
                AppManager.WriteLog(string.Format("DB {0} is attached successfully.", LogicName));
            }
            catch (UserMsgManager.UserMsgException u)
            {
                throw u;
            }
            catch (Exception exc)
            {
                // Any other failure, including the attach errors thrown above, becomes a user
                // message with the erBadAttach text.
                new UserMsg().Throw(() => Resources.erBadAttach, exc);
            }
        }

        /// <summary>
        /// Runs CREATE DATABASE ... FOR ATTACH and returns null on success or the caught exception
        /// on failure; it does not throw.
        /// </summary>
        private Exception Attach_DB(string dbPath, string dbLogPath, string logicNameDB, string localConnection)
        {
            dbPath = dbPath.Trim();
            dbLogPath = dbLogPath.Trim();
            try
            {
                SqlConnection connection = new SqlConnection(localConnection);
            
                connection.Open();
                connection.Close();

                // The name is bracket-quoted with ] doubled and the paths are quoted with '
                // doubled, so a name such as a]b becomes [a]]b] and stays one identifier.
                string sqlAttachDB = string.Format("USE master " +
                                                    "CREATE DATABASE [{0}] " +
                                                    "ON (FILENAME = '{1}'), " +
                                                    "(FILENAME = '{2}') " +
                                                    "FOR ATTACH ;", logicNameDB.Replace("]", "]]"), dbPath.Replace("'", "''"), dbLogPath.Replace("'", "''"));

                DataSet dataSet = new DataSet();
                var adapter = new SqlDataAdapter(sqlAttachDB, connection);
                adapter.Fill(dataSet);
                return null;
            }
            catch (Exception exc)
            {
                return exc;
            }
        }

    } 
}
