/*
 * Discovers SQL Server instances on the network and tests connections. The list methods read
 * SqlDataSourceEnumerator's table of ServerName and InstanceName rows. One variant keeps only rows
 * whose instance matches a given name, ignoring case, and another uses the saved instance name.
 * The TestConnection overloads open and close a connection and report the outcome as a boolean,
 * logging any exception instead of rethrowing it.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using BaseLib;

namespace DBSettings.Services
{
    public class SQLServerManager
    {
        public static ObservableCollection<AvailableServerInstance> GetAllAvailableServerInstanceList()
        {
            // Blocks while the network is queried; servers that do not answer are missing from the
            // table.
            DataTable dataTable = SqlDataSourceEnumerator.Instance.GetDataSources();

            var availableServerList = new ObservableCollection<AvailableServerInstance>();
            foreach (DataRow row in dataTable.Rows)
            {
                string serverName = row["ServerName"].ToString();
                // A default instance has no InstanceName value, which ToString turns into an empty
                // string.
                string instanceName = row["InstanceName"].ToString();
                availableServerList.Add(new AvailableServerInstance(serverName, instanceName));
            }
            return availableServerList;
        }

        public static ObservableCollection<AvailableServerInstance> GetAvailableServerList(string instanceName)
        {
            DataTable dataTable = SqlDataSourceEnumerator.Instance.GetDataSources();

            var availableServerList = new ObservableCollection<AvailableServerInstance>();

            foreach (DataRow row in dataTable.Rows)
            {
                // For example, instance name Inst matches a row reporting INST; the name passed
                // in, not the row's casing, is stored in the result.
                if (String.Compare(row["InstanceName"].ToString(), instanceName, StringComparison.OrdinalIgnoreCase) == 0)
                    availableServerList.Add(new AvailableServerInstance(row["ServerName"].ToString(), instanceName));
            }
            return availableServerList;
        }

        public static ObservableCollection<AvailableServerInstance> GetAvailableServerListBySavedInstance()
        {
            string instanceName = SavedConnectionSettings.InstanceName;

            return GetAvailableServerList(instanceName);
        }

        public static bool TestConnection(string server, string instance, string login, string password)
        {
            try
            {
                // A name that refers to this machine is replaced by (local) before connecting, as
                // ServerNameOrLocal does for saved settings.
                if (NetworkManager.IsLocalServer(server)) server = "(local)";
                SqlConnection connection = ConnectionManager.GetConnection(server, instance, login, password);
                // A blank server makes GetConnection return null, which counts as failure without
                // an exception.
                if (connection == null) return false;
                connection.Open();
                connection.Close();
            }
            catch (Exception ex)
            {
                BaseLib.AppManager.WriteLog(ex, string.Format("Connect to server is failed with settings: \n Server {0} \n Instance {1} \n Login {2}", server, instance, login));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lets a candidate server be tested with the saved instance, login and password without
        /// saving it first.
        /// </summary>
        public static bool TestConnection(string server)
        {
            string instance = SavedConnectionSettings.InstanceName;
            string login = SavedConnectionSettings.Login;
            string password = SavedConnectionSettings.Password;

            return TestConnection(server, instance, login, password);
        }

        public static bool TestConnection()
        {
            try
            {
                SqlConnection connection = ConnectionManager.GetConnection();
                if (connection == null) return false;
                connection.Open();
                connection.Close();
            }
            catch (Exception ex)
            {
                BaseLib.AppManager.WriteLog(ex, "Connect to server is failed!");
                return false;
            }
            return true;
        }
    }
}
