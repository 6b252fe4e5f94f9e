/*
 * Holds the application's single set of SQL Server connection settings in memory and stores them
 * as XML. The static constructor loads them once: from the settings file when it exists, otherwise
 * from a previous version's settings, otherwise from built-in defaults. Defaults are also used
 * when the file cannot be deserialized. Refresh reloads from disk, and each Save overload changes
 * the in-memory object, writes it, and then has DBServices reinitialize its connection settings.
 * Timeouts are stored in minutes and read in seconds.
 */
using DBSettings.Properties;
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows;
using System.Xml.Serialization;
using BaseLib;
using System.Data.SqlServerCe;

namespace DBSettings.Services
{
    public static class SavedConnectionSettings
    {
        #region Properties
        #region Paths
        private static readonly string SETTINGS_FILE_NAME = "Settings.xml";
        /// <summary>
        /// Development mode uses a separate file name in the same folder, so its settings stay
        /// apart from the normal file.
        /// </summary>
        private static string _SettingsFilePath
        {
            get
            {
                if (AppManager.InitializeInfo.IsDevelopmentMode)
                    return Path.Combine(AppManager.CommonAppDirWithoutVersion, "Debug" + SETTINGS_FILE_NAME);
                else
                    return Path.Combine(AppManager.CommonAppDirWithoutVersion, SETTINGS_FILE_NAME);
            }
        }

        /// <summary>
        /// Null in development mode; otherwise a path under the folder of the running program.
        /// </summary>
        private static string _SettingsByInstallationFilePath
        {
            get
            {
                if (!AppManager.InitializeInfo.IsDevelopmentMode)
                    return Path.Combine(BaseLib.AppManager.CurrentDir, "_installation", "sqlSettings.xml");
                else
                    return null;
            }
        }
        #endregion
        #region Private fields
        private static readonly string DEFAULT_SERVER_NAME = "";
        private static readonly string DEFAULT_INSTANCE_NAME = "SOLBENIA";
        private static readonly string DEFAULT_LOGIN = "sa";
        private static readonly string DEFAULT_PASSWORD = "CHANGE_ME";
        /// <summary>
        /// Replaced as a whole by Refresh; the Save overloads change it in place.
        /// </summary>
        private static ConnectionSettings _ConnectionSettings;
        #endregion Private fields
        #region Public properties
        public static string ServerName
        {
            get { return _ConnectionSettings.ServerName; }
        }

        public static string InstanceName
        {
            get { return _ConnectionSettings.InstanceName; }
        }

        public static string Login
        {
            get { return _ConnectionSettings.Login; }
        }

        public static string Password
        {
            get { return _ConnectionSettings.Password; }
        }

        public static int LongTimeOut
        {
            get
            {
                // Zero means unset and gives the 1500-second default; otherwise minutes become
                // seconds, so 10 gives 600.
                return _ConnectionSettings.TimeOut_Min == 0 ? ConnectionManager.CONNECTION_TIME_OUT : _ConnectionSettings.TimeOut_Min * 60;

            }
        }

        public static int SelectTimeOut
        {
            get
            {
                // Same rule with the 180-second default; a saved 2 gives 120.
                return _ConnectionSettings.SelectTimeOut_Min == 0 ? ConnectionManager.SELECT_CONNECTION_TIME_OUT : _ConnectionSettings.SelectTimeOut_Min * 60;
            }
        }

        public static string ServerNameOrLocal
        {
            get
            {
                // Lets connection strings use (local) instead of this machine's own name.
                return IsLocalConnection() ? "(local)" : ServerName;
            }
        }

        /// <summary>
        /// Set only when settings came from a previous version; Analyzer clears it after saving
        /// them into this version's file.
        /// </summary>
        public static bool IsLoadedFormPreviousVersions { get; set; }
        #endregion Public properties
        #endregion Properties
        #region .ctor

        static SavedConnectionSettings()
        {
            // Runs before the first use of any member, so the first property read already sees
            // loaded settings.
            _ConnectionSettings = GetConnectionSettings();
        }


        #endregion
        #region Private methods
        private static ConnectionSettings GetDefaultConnectionSettings()
        {
            return new ConnectionSettings
            {
                InstanceName = DEFAULT_INSTANCE_NAME
                 ,
                ServerName = DEFAULT_SERVER_NAME
                 ,
                Login = DEFAULT_LOGIN
                 ,
                Password = DEFAULT_PASSWORD
            };
        }

        private static ConnectionSettings GetConnectionSettings()
        {
            string settingsPath = _SettingsFilePath;
            FileStream settingsStream;


            // A missing file is not an error: the previous version's settings are tried and then
            // the defaults, and neither is written to disk here.
            if (!File.Exists(settingsPath))
            {
                //Search settings in previous versions
                ConnectionSettings connectionSettings = ConnectionSettings_PreviousVersions.GetConnectionSettingsOfPreviousVersion();
                if (connectionSettings != null)
                {
                    IsLoadedFormPreviousVersions = true;
                    return connectionSettings;
                }

                return GetDefaultConnectionSettings();
            }
            //Open file
            settingsStream = null;
            try
            {
                settingsStream = File.OpenRead(settingsPath);
                XmlSerializer serializer = new XmlSerializer(typeof(ConnectionSettings));
                // A file that exists but cannot be deserialized also yields defaults; the error is
                // only logged.
                ConnectionSettings deserializedSettingses = (ConnectionSettings)serializer.Deserialize(settingsStream);
                return deserializedSettingses;
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Can't deserialized!");
                return GetDefaultConnectionSettings();
            }
            finally
            {
                // Closing in finally releases the file on every path, including the return from
                // inside the try block.
                if (settingsStream != null) settingsStream.Close();
            }
        }
        #endregion Private methods
        #region Public methods

        public static void Refresh()
        {
            // Uses the same fallback chain as the static constructor, so with no file the
            // previous-version flag can be set again.
            _ConnectionSettings = GetConnectionSettings();

        }

        public static void Save(string server, string instance, string login, string password)
        {
            // A failed write is only logged; the new values still stay in memory and are used by
            // later connections.
            _ConnectionSettings.ServerName = server;
            _ConnectionSettings.InstanceName = instance;
            _ConnectionSettings.Login = login;
            _ConnectionSettings.Password = password;

            save();
            // Runs after the write, so the dependent settings are rebuilt from the new values.
            DBServices.Module.Settings.InitializeConnectionSettings();
        }

        public static void Save(string server)
        {
            // Changes only the server name; instance, login and password keep their current
            // values.
            _ConnectionSettings.ServerName = server;
            save();
            DBServices.Module.Settings.InitializeConnectionSettings();
        }

        public static void Save()
        {
            save();
            DBServices.Module.Settings.InitializeConnectionSettings();

        }

        private static bool save()
        {
            TextWriter stringWriter = null;
            string path = _SettingsFilePath;
            try
            {
                var serializer = new XmlSerializer(typeof(ConnectionSettings));
                // Overwrites the whole file; if the folder is missing, the exception is logged and
                // false is returned.
                stringWriter = new StreamWriter(path, false);
                serializer.Serialize(stringWriter, _ConnectionSettings);

                return true;
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Can't save settings!");
                return false;
            }
            finally
            {
                if (stringWriter != null) stringWriter.Close();
            }
        }
        #endregion

        public static bool IsLocalConnection()
        {
            // ServerNameOrLocal and ConnectionManager rely on this to choose (local).
            return NetworkManager.IsLocalServer(ServerName);
        }
    }
}
