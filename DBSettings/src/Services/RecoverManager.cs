/*
 * Static entry points for recovering the database: updating, creating views, restoring from
 * default, and checking availability. UpdateDB runs its checks in order: connection, common data
 * structure update, then loading the state. It migrates only when the state says
 * MigrationWasNotDone.
 */
using DBServices;
using BaseLib;
using DBSettings.Updating;
using System.Linq;
using DBSettings.Updating.Migration;

namespace DBSettings.Services
{
    public static class RecoverManager
    {
        /// <summary>
        /// Returns true for any state other than MigrationWasNotDone after logging it; otherwise
        /// the result of the migration. False if preconditions fail.
        /// </summary>
        public static bool UpdateDB()
        {
            if (!CheckIfHasDB())
            {
                AppManager.WriteLog("Database is not available!");
                return false;
            }
            // The common data structure is updated before the state is loaded; a failure stops
            // here.
            if (!new CommonDataStructureUpdater().Update())
            {
                AppManager.WriteLog("Can't update CommonDate structure!");
                return false;
            }
            var dbState = DBVersion.LoadUpdatedDBState(false);
            if (dbState == null)
            {
                AppManager.WriteLog("Can't get UpdatedDBState!");
                return false;
            }
            if (dbState.DBState == DBStates.Ok)
            {
                return true;
            }
            if (dbState.DBState != DBStates.MigrationWasNotDone)
            {
                AppManager.WriteLog(string.Format("DB has bad staus: {0}!", dbState.DBState));
                return true;
            }
            DBUpdater dbUpdater = new DBUpdater(dbState);
            // All three flags are false: no result message, no progress form and no backup before
            // migrating.
            var result = dbUpdater.Update(false, false, false);
            return result;
        }
        public static bool CreateDB()
        {
            DBManager dbm = new DBManager();
            // Each listed database gets its creation view shown; an empty list gives false.
            var listDB = dbm.GetDatabaseList().ToList<IManageableDB>();
            if (listDB == null || listDB.Count == 0)
            {
                return false;
            }
            foreach (var db in listDB)
            {
                ViewCreator.CreateDBView_Show(db, true);
            }
            return true;
        }
        public static bool RestoreDB()
        {
            return RestoreDBManger.RestoreAllDBFromDefault();

        }

        public static bool CheckIfHasDB()
        {
            // The result of the connection and database test is returned unchanged.
            var dbIsAvailavleState = Analyzer.TestConnectionAndDBs();
            return dbIsAvailavleState;
        }
    }
}
