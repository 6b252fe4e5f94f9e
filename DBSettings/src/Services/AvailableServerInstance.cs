/*
 * Describes one SQL Server instance found on the network and whether its host is this machine. A
 * comparer treats two entries as equal when their server names match, so lists can be
 * de-duplicated by server.
 */
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using BaseLib;

namespace DBSettings.Services
{
    public class AvailableServerInstance
    {
        public string ServerName { get; set; }

        public string InstanceName { get; set; }

        public bool IsLocal { get; set; }


        public AvailableServerInstance(string serverName, string instanceName)
        {
            ServerName = serverName;
            InstanceName = instanceName;

            // Computed once at construction; assigning ServerName later does not update it.
            IsLocal = NetworkManager.IsLocalServer(serverName);
        }

        public override string ToString()
        {
            // Lists that display these objects show only the server name.
            return ServerName;
        }
    }

    public class AvailableServerComparer : IEqualityComparer<AvailableServerInstance>
    {
        public bool Equals(AvailableServerInstance x, AvailableServerInstance y)
        {
            return x.ServerName == y.ServerName;
        }

        public int GetHashCode(AvailableServerInstance obj)
        {
            return 0;
        }
    }
}
