using System.Collections.ObjectModel;
using System.Linq;
using DBSettings.Services;

namespace DBSettings
{
    /// <summary>
    /// The SQL Server databases registered by the host (DbRegistrator) and their state.
    /// </summary>
    public class DBManager
    {
        /// <summary>
        /// Logical names of the data file and the log file in the standard backups.
        /// </summary>
        public static readonly string LOGIC_DB_NAME = "DB";
        public static readonly string LOGIC_DB_LOG_NAME = "DB_log";

        public bool HasSQLServerDBs()
        {
            return DbRegistrator.GetDatabaseList().Count > 0;
        }

        public ObservableCollection<IManageableDB> GetDatabaseList()
        {
            return DbRegistrator.GetDatabaseList();
        }

        /// <summary>
        /// Each database is tested once and marked attached or detached by the result.
        /// </summary>
        public ObservableCollection<IManageableDB> GetDatabaseListWithState()
        {
            var dbs = GetDatabaseList();
            foreach (var db in dbs)
            {
                if (db.TestConnection(false, false))
                    db.SetDBAttached();
                else
                    db.SetDBDetached();
            }
            return dbs;
        }

        /// <summary>
        /// True when every registered database can be connected to.
        /// </summary>
        public bool TestDBs()
        {
            return GetDatabaseList().All(db => db.TestConnection());
        }
    }
}
