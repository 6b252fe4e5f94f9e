/*
 * Reads the host name and addresses through DNS, decides whether a server name points at this
 * computer, and pings a server's host. IsLocalServer and PingRemoteServer both first reduce the
 * name to its bare host with GetHost. Both methods log failures through AppManager and return
 * false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace BaseLib
{
    /// <summary>
    /// Network helpers.
    /// </summary>
    public static class NetworkManager
    {
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        public static List<IPAddress> GetIPAddresses()
        {
            // Resolving the own host name can throw when DNS fails; IsLocalServer catches that.
            return Dns.GetHostAddresses(Dns.GetHostName()).ToList();
        }

        /// <summary>
        /// Whether the server name (host[\instance] or host,port) stands for this computer.
        /// </summary>
        public static bool IsLocalServer(string serverName)
        {
            var host = GetHost(serverName);
            if (host.Length == 0)
                return false;

            // These aliases and the machine's own names match without a lookup, ignoring case.
            if (host == "." || host.Equals("(local)", StringComparison.OrdinalIgnoreCase)
                || host.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                || host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || host.Equals(Dns.GetHostName(), StringComparison.OrdinalIgnoreCase))
                return true;

            IPAddress address;
            // Only literal IP addresses are checked further; any other host name, such as another
            // machine's name, returns false without resolving it.
            if (IPAddress.TryParse(host, out address))
            {
                if (IPAddress.IsLoopback(address))
                    return true;
                try
                {
                    return GetIPAddresses().Contains(address);
                }
                catch (Exception ex)
                {
                    // After logging, control falls through to the final false.
                    AppManager.WriteLog(ex, "Can't get the addresses of this computer");
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the host of the server answers a ping.
        /// </summary>
        public static bool PingRemoteServer(string serverName)
        {
            try
            {
                // Waits up to 3000 ms; any status other than Success gives false, and a thrown
                // error (for example for an empty host) is logged and gives false.
                using (var ping = new Ping())
                    return ping.Send(GetHost(serverName), 3000).Status == IPStatus.Success;
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Ping of {0} failed", serverName));
                return false;
            }
        }

        private static string GetHost(string serverName)
        {
            var host = (serverName ?? string.Empty).Trim();
            if (host.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
                host = host.Substring(4);
            var end = host.IndexOfAny(new[] { '\\', ',' });
            return (end >= 0 ? host.Substring(0, end) : host).Trim();
        }
    }
}
