/*
 * Builds SQL Server and SQL Server Compact connections. Most server connections take their data
 * source, login and password from SavedConnectionSettings and use SQL authentication, with server
 * and instance joined by a backslash. Only GetLocalConnection uses Windows authentication, against
 * the local instance. Callers receive unopened connections and open and close them themselves.
 */
using System.Data.SqlClient;
using BaseLib;
using System.Data.SqlServerCe;

namespace DBSettings.Services
{
    public static class ConnectionManager
    {
        #region Public static properties and fields
        /// <summary>
        /// Seconds; SavedConnectionSettings.LongTimeOut falls back to this when no timeout in
        /// minutes is saved.
        /// </summary>
        public static readonly int CONNECTION_TIME_OUT = 1500; //25 min 
        /// <summary>
        /// Seconds; fallback for SavedConnectionSettings.SelectTimeOut, which GetDBConnection uses
        /// as the connect timeout.
        /// </summary>
        public static readonly int SELECT_CONNECTION_TIME_OUT = 180; //3 min 

        #endregion
        #region Public static functions
        public static SqlConnection GetDBConnection(string DBName)
        {
            var sb = new SqlConnectionStringBuilder();
            // ServerNameOrLocal turns a server name that refers to this machine into (local); for
            // example, instance INST on this machine gives (local)\INST.
            sb.DataSource = SavedConnectionSettings.ServerNameOrLocal + "\\" + SavedConnectionSettings.InstanceName;
            sb.UserID = SavedConnectionSettings.Login;
            sb.Password = SavedConnectionSettings.Password;
            sb.InitialCatalog = DBName;
            sb.IntegratedSecurity = false;

            // Only this builder sets a connect timeout; the others keep the builder's default.
            sb.ConnectTimeout = SavedConnectionSettings.SelectTimeOut;
            return new SqlConnection(sb.ConnectionString);
        }
        public static string GetDBConnectionString(string DBName)
        {
            return GetDBConnection(DBName).ConnectionString;
        }

        public static SqlConnection GetConnection(string server, string instance, string login, string password)
        {
            // A blank server gives null instead of a connection, so callers check for null before
            // opening.
            if (string.IsNullOrWhiteSpace(server))
            {
                AppManager.WriteLog("Connection settings are incorrect: Server name is null!");
                return null; 
            }
            var sb = new SqlConnectionStringBuilder();
            // With an empty instance name the data source ends in a trailing backslash.
            sb.DataSource = server + "\\" + instance;
            sb.UserID = login;
            sb.Password = password;
            sb.IntegratedSecurity = false;
            
            return new SqlConnection(sb.ConnectionString);
        }

        public static SqlConnection GetConnection()
        {
            // Unlike GetDBConnection, no initial catalog is set, so the login's default database
            // is used.
            return GetConnection(SavedConnectionSettings.ServerNameOrLocal, SavedConnectionSettings.InstanceName
                                 
                                 , SavedConnectionSettings.Login
                                 , SavedConnectionSettings.Password);
        }

        public static SqlConnection GetLocalConnection()
        {
            var sb = new SqlConnectionStringBuilder();
            // Ignores the saved server name and always targets an instance on this machine.
            sb.DataSource = "(local)" + "\\" + SavedConnectionSettings.InstanceName;
            sb.IntegratedSecurity = true;
            return new SqlConnection(sb.ConnectionString);
        }

        public static SqlConnection GetLocalConnectionForSQLLogin()
        {
            var sb = new SqlConnectionStringBuilder();
            sb.DataSource = "(local)" + "\\" + SavedConnectionSettings.InstanceName;
            sb.UserID = SavedConnectionSettings.Login;
            sb.Password = SavedConnectionSettings.Password;
            sb.IntegratedSecurity = false;
            return new SqlConnection(sb.ConnectionString);
        }

        public static SqlCeConnection GetCompactConnection(string DBName)
        {
            return new SqlCeConnection(GetCompactConnectionString(DBName));
        }

        public static string GetCompactConnectionString(string DBName)
        {
            var sb = new SqlCeConnectionStringBuilder();
            // The data source is the database file path that DBCompact derives from the name.
            sb.DataSource = new DBCompact(DBName).GetStandartDbPath();
            return sb.ConnectionString;
        }
        #endregion
    }
}
