/*
 * Wraps a server name, records once at construction whether NetworkManager treats it as local, and
 * displays as that name.
 */
using System;
using BaseLib;

namespace DBSettings.Services
{
    public class AvailableServer
    {
        public string ServerName { get; set; }
        public bool IsLocal { get; set; }

        public AvailableServer(String serverName)
        {
            ServerName = serverName;
            IsLocal = NetworkManager.IsLocalServer(serverName);
        }

        public override string ToString()
        {
            return ServerName;
        }
    }
}
