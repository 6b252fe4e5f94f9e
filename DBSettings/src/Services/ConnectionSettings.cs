/*
 * Serializable holder for database connection data: server, instance, login, password and two
 * integer timeouts.
 */
using System;
using System.Xml.Serialization;

namespace DBSettings.Services
{
    [Serializable]
    public class ConnectionSettings
    {
        public string ServerName { get; set; }
        public string InstanceName { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }

        public int TimeOut_Min { get; set; }
        public int SelectTimeOut_Min { get; set; }
    }
}
