/*
 * Restores attached databases from their standard backups, logging the outcome of each instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;

namespace DBSettings
{
    internal static class RestoreDBManger
    {
        /// <summary>
        /// Bad (returns false) if:
        /// 1. Can't do it at all (exception).
        /// 2. No backup files.
        /// </summary>
        internal static bool RestoreAllDBFromDefault()
        {
            DBManager dbManager = new DBManager();
            // Only attached databases are restored; with none the whole operation counts as
            // failed.
            List<IManageableDB> attachedDBs = dbManager.GetDatabaseListWithState().Where(i => i.Attached).ToList();
            if (attachedDBs == null || attachedDBs.Count == 0)
                return false;

            foreach (IManageableDB db in attachedDBs)
            {
                string path = db.GetStandartBackupOrNullForNewDB();
                // Stops at the first failure; databases restored before it stay restored.
                if (!RestoreDB(path, db))
                    return false;
            }
            return true;
        }

        public static bool RestoreDB(string path, IManageableDB db)
        {
            try
            {
                // A null path counts as a failure without any restore attempt.
                if (path == null)
                    return false;

                db.RestoreDB(path);
                // The connection test only changes the log text; a database that does not answer
                // still counts as restored.
                if(db.TestConnection(false, true))
                    AppManager.WriteLog(string.Format("DB {0} was restored successfully from {1}.", db.Name, path));
                else
                    AppManager.WriteLog(string.Format("DB {0} was restored from {1}. But can't wake up it.", db.Name, path));
                return true;
            }
            catch (Exception exc)
            {
                AppManager.WriteLog(exc, string.Format("Error in db restoring {0} ({1})!", db.Name, path));
                return false;
            }
        }
    }
}
