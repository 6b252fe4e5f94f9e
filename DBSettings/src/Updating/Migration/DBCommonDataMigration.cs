/*
 * Defines two migrations built on DBMigration. One adds the integer CorrectionVersion column,
 * default 0, to the CommonData table; the catalog check means it adds the column only if it is
 * missing, so it can run repeatedly. The other is an abstract base that, after its queries
 * succeed, stores its CorrectionVersion in the update state and saves that state.
 */
using System;
using System.Linq;
using DBServices;
using BaseLib;

namespace DBSettings.Updating.Migration
{
    public class DBCommonDataMigration : DBMigration
    {
        protected override void Up()
        {
            SQL(
                @"IF NOT EXISTS(select * from sys.all_columns a 
                    inner join sys.tables b on a.object_id = b.object_id                
                    where b.name = 'CommonData' and a.name='CorrectionVersion')
	                    ALTER TABLE [dbo].[CommonData] ADD [CorrectionVersion] [int] NOT NULL DEFAULT (0)"
                );
        }
    }

    public abstract class CorrectionVersionMigration : DBMigration
    {
        public abstract int CorrectionVersion { get; }
        
        /// <summary>
        /// Runs inside the migration's open transaction, before the commit, so an exception while
        /// saving the state rolls back the migration's queries.
        /// </summary>
        protected override void AfterAllQueryExecuted(IDBUpdatedState dbUpdatedState)
        {
            changeDBUpdatedState(dbUpdatedState);            
        }

        private void changeDBUpdatedState(IDBUpdatedState dbUpdatedState)
        {            
            dbUpdatedState.CorrectionVersion = CorrectionVersion;
            dbUpdatedState.DBUpdatesProgramWorkStatus = true;
            dbUpdatedState.DBUpdatesDate = DateTime.Now.Date;
            dbUpdatedState.Save();
            dbUpdatedState.CheckDBState(AppManager.CommonInfo);
        }        
    }
}
