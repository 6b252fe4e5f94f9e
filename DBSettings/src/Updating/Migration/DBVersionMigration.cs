/*
 * Base for migrations that raise the database version: after its queries run, the shared state
 * gets this migration's version, a true work status and today's date, is saved, then rechecked
 * against program info.
 */
using BaseLib;
using DBServices;
using System;


namespace DBSettings.Updating.Migration
{
    public abstract class DBVersionMigration : DBMigration
    {
        public abstract int DBVersion { get; }

        protected override void AfterAllQueryExecuted(IDBUpdatedState dbUpdatedState)
        {
            changeDBUpdatedState(dbUpdatedState);
        }

        private void changeDBUpdatedState(IDBUpdatedState dbUpdatedState)
        {
            dbUpdatedState.DBVersion = DBVersion;
            dbUpdatedState.DBUpdatesProgramWorkStatus = true;
            dbUpdatedState.DBUpdatesDate = DateTime.Now.Date;
            dbUpdatedState.Save();
            dbUpdatedState.CheckDBState(AppManager.CommonInfo);
        }
    }
}
