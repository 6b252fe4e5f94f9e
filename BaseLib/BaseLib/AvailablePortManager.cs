using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BaseLib
{
    /// <summary>
    /// TCP ports that a local service may use.
    /// </summary>
    public static class AvailablePortManager
    {
        /// <summary>
        /// The first port after the well-known ones.
        /// </summary>
        public const int MinPortRange = 1024;

        public const int MaxPortRange = IPEndPoint.MaxPort;

        /// <summary>
        /// Whether the port is in the range and no program on this computer listens on it or holds it.
        /// </summary>
        public static bool IsPortAvailable(int port)
        {
            if (port < MinPortRange || port > MaxPortRange)
                return false;

            try
            {
                var properties = IPGlobalProperties.GetIPGlobalProperties();
                if (properties.GetActiveTcpListeners().Any(e => e.Port == port)
                    || properties.GetActiveTcpConnections().Any(c => c.LocalEndPoint.Port == port))
                    return false;

                var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                listener.Stop();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Can't check the port {0}", port));
                return false;
            }
        }
    }
}
