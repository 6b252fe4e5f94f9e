/*
 * Applies pending migrations to the database described by an IDBUpdatedState. The constructor
 * takes the project's version and correction migrations from Module. Update blocks the database,
 * picks the migrations lying between the stored state and the program's start versions, and
 * optionally shows a progress form and makes a backup. It then runs version migrations before
 * corrections, reports the result and unblocks. Each ExecuteUp gets the shared state object and
 * may change it, so the versions used in log lines are read before each step.
 */
using BaseLib;
using DBServices;
using DBSettings.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using UIMessager.Forms;
using UIMessager.Services.Message;

namespace DBSettings.Updating.Migration
{
    internal class DBUpdater
    {
        private IDBUpdatedState _dbState { get; set; }
        private List<DBVersionMigration> _allDBMigrations { get; set; }
        private List<CorrectionVersionMigration> _allCorrectionMigrations { get; set; }


        public DBUpdater(IDBUpdatedState dbState)
        {
            _dbState = dbState;
            _allDBMigrations = Module.GetProjectMigrationList();
            _allCorrectionMigrations = Module.GetProjectCorrectionMigrationList();
        }

        public bool Update(bool showResultMsg, bool showWaitinForm, bool createBackupBeforeUpdate)
        {
            var dbBlockManager = new DatabaseBlockManager(_dbState.DBVersion);
            // If blocking fails, nothing runs and no unblock is needed.
            var blockResult = dbBlockManager.BlockDatabaseForUpdate();
            if (blockResult == false)
            {
                return false;
            }

            var dbMigrations = getMigrationsToUpdating();
            List<CorrectionVersionMigration> currectionsMigrations = getCorrectionMigrationsToUpdating();

            // False only when both lists are empty. If just one is null, the other still runs, and
            // the update method for the null list returns true.
            if (dbMigrations == null && currectionsMigrations == null)
            {
                dbBlockManager.UnBlockDatabaseForUpdate();
                return false;
            }

            ProgressForm pf = null;
            if (showWaitinForm)
            {
                
                pf = new ProgressForm(DBSettings.Properties.Resources.txtWaitTillDBUpating);
                pf.Show();
            }

            // A failed backup is not logged and does not stop the update.
            if (createBackupBeforeUpdate)
            {
                var backupResult = BackupDBManger.BackupAllDB(false, false);
                if (backupResult)
                {
                    AppManager.WriteLog("Database backup done before database updating.");
                }
            }

            // The && short-circuits, so corrections run only after every version migration
            // succeeded.
            var hasUpdated = updateDBVersion(dbMigrations) && updateCorrectionVersion(currectionsMigrations);

            // pf was created above under the same flag, so it is non-null here.
            if (showWaitinForm)
                pf.Close();


            if (hasUpdated == false)
            {
                if (showResultMsg)
                {
                    var msgAdd = string.Format(Resources.Properties.Resources.mSendLogFileToSupport, AppManager.ContactInfo.Email);
                    MsgError.Show(string.Format("{0}\n{1}", Properties.Resources.mErUpdate, msgAdd));
                }
            }
            else
            {
                if (showResultMsg)
                    MsgInformation.Show(Properties.Resources.mUpdateAllExecute);
            }

            // Unblocking happens on both the success and the failure result.
            dbBlockManager.UnBlockDatabaseForUpdate();

            return hasUpdated;
        }

        private List<DBVersionMigration> getMigrationsToUpdating()
        {
            // Selects versions above the stored one, up to the program's start version, in
            // ascending order. For example, stored 10, start 13 and migrations 9 to 14 give 11,
            // 12, 13.
            var migrationsToExecute = _allDBMigrations != null ? _allDBMigrations.Where(i => i.DBVersion > _dbState.DBVersion).Where(i => i.DBVersion <= AppManager.CommonInfo.DBVersionStart).OrderBy(i => i.DBVersion).ToList() : null;
            if (migrationsToExecute == null || migrationsToExecute.Count == 0)
            {
                AppManager.WriteLog(string.Format("Updating DB version from {0} to {1}: migrations not found.", _dbState.DBVersion, AppManager.CommonInfo.DBVersionStart));
                return null;
            }
            return migrationsToExecute;
        }
        private List<CorrectionVersionMigration> getCorrectionMigrationsToUpdating()
        {
            // Same window for corrections, e.g. stored correction 2 and start 4 give corrections 3
            // and 4.
            var migrationsToExecute = _allCorrectionMigrations != null ? _allCorrectionMigrations.Where(i => i.CorrectionVersion > _dbState.CorrectionVersion).Where(i => i.CorrectionVersion <= AppManager.CommonInfo.CorrectionVersionStart).OrderBy(i => i.CorrectionVersion).ToList() : null;
            if (migrationsToExecute == null || migrationsToExecute.Count == 0)
            {
                AppManager.WriteLog(string.Format("Updating for DB correction from correction {0} to correction {1}: migrations not found.", _dbState.CorrectionVersion, AppManager.CommonInfo.CorrectionVersionStart));
                return null;
            }
            return migrationsToExecute;
        }


        private bool updateDBVersion(List<DBVersionMigration> migrations)
        {
            if (migrations != null)
            {
                AppManager.WriteLog(string.Format("Updating DB from {0} to {1} start.", _dbState.DBVersion, AppManager.CommonInfo.DBVersionStart));
                foreach (var migration in migrations)
                {
                    // Captured before ExecuteUp because a version migration writes its own version
                    // into _dbState.
                    var fromVersion = _dbState.DBVersion;

                    try
                    {
                        // A false result stops the remaining migrations but, unlike an exception,
                        // records no skip settings.
                        bool executeSatus = migration.ExecuteUp(_dbState);
                        if (executeSatus == false)
                        {
                            return false;
                        }
                        AppManager.WriteLog(string.Format("Updating DB from {0} to {1} version was done.", fromVersion, migration.DBVersion));
                    }
                    catch (Exception e)
                    {
                        AppManager.WriteLog(e, string.Format("Updating DB from {0} to {1} version failed.", fromVersion, migration.DBVersion));

                        // Stores the version the failed step started from, so DBUpdaterInfoModel
                        // will not try an automatic update again for it; the correction skip value
                        // is cleared to 0.
                        var settingsDB = new DBUserSettings();
                        settingsDB.DBVersionForWhichNoTryAutoUpdate = _dbState.DBVersion;
                        settingsDB.CorrectionVersionForWhichNoTryAutoUpdate = 0;

                        return false;
                    }
                }
            }
            return true;
        }
        private bool updateCorrectionVersion(List<CorrectionVersionMigration> migrations)
        {
            if (migrations != null)
            {
                AppManager.WriteLog(string.Format("Updating DB correction from {0} to {1} start.", _dbState.CorrectionVersion, AppManager.CommonInfo.CorrectionVersionStart));
                foreach (var migration in migrations)
                {
                    var fromVersion = _dbState.CorrectionVersion;

                    try
                    {
                        bool executeSatus = migration.ExecuteUp(_dbState);
                        if (executeSatus == false)
                        {
                            return false;
                        }
                        AppManager.WriteLog(string.Format("Updating DB correction from {0} to {1} version was done.", fromVersion, migration.CorrectionVersion));
                    }
                    catch (Exception e)
                    {
                        AppManager.WriteLog(e, string.Format("Updating DB correction from {0} to {1} version failed.", fromVersion, migration.CorrectionVersion));

                        // Mirror of the version case: the correction skip value is set and the
                        // version skip value is cleared to 0.
                        var settingsDB = new DBUserSettings();
                        settingsDB.CorrectionVersionForWhichNoTryAutoUpdate = _dbState.CorrectionVersion;
                        settingsDB.DBVersionForWhichNoTryAutoUpdate = 0;

                        return false;
                    }
                }
            }
            return true;
        }


    }
}
