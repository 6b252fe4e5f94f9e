/*
 * Recovers connection settings from user.config files left by an earlier program version under the
 * local application data folder. The path method builds the candidates: a folder named after the
 * developer company, its subfolders matching "<project>.exe_Url_*", then a version subfolder
 * chosen by the projects present, then user.config. GetConnectionSettingsOfPreviousVersion opens
 * each candidate in turn, parses it with Load and returns the first non-null result. Errors are
 * logged and the result is null when no file yields settings.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;


namespace DBSettings.Services
{
    internal class ConnectionSettings_PreviousVersions
    {
        public static ConnectionSettings GetConnectionSettingsOfPreviousVersion()
        {
            List<string> previeousVersionFiles = null;
            try
            {
                // Errors during path discovery are logged and end the search with null instead of
                // propagating.
                previeousVersionFiles = defineConnectionSettingsOfPreviousVersionFilePaths();

            }
            catch (Exception er)
            {
                AppManager.WriteLog(er, "Inner Error: Definition files of settings for previous versions of program failed!");
                return null;
            }
            // A null list means the company folder, the project folders or a known project was
            // missing.
            if (previeousVersionFiles == null || previeousVersionFiles.Count == 0)
            {
                return null;
            }
            // The first file that parses into settings wins, in the order the directories were
            // enumerated; later files are not read.
            foreach (var versionFile in previeousVersionFiles)
            {
                FileStream dllSettingsFileStream = null;
                try
                {
                    dllSettingsFileStream = File.OpenRead(versionFile);
                    // A null from Load (container elements missing) moves on to the next file. A
                    // missing setting or bad XML throws, is caught below, and also moves on.
                    ConnectionSettings dbParameters = Load(dllSettingsFileStream);
                    if (dbParameters != null)
                    {
                        // The password is masked as asterisks in the log; the serv_sql_type value
                        // is logged from InstanceName.
                        AppManager.WriteLog(string.Format("Inner info: Loading connection settings of previous version was done from file {0}.\nConnection settings:\n\tserv_name = {1}, \n\tserv_sql_type = {2}, \n\tuser = {3}, \n\tpassword = {4}",
                            versionFile, dbParameters.ServerName, dbParameters.InstanceName, dbParameters.Login, "******"));
                        // Only the exact string "(local)" is replaced by this machine's name;
                        // other server names are kept as stored.
                        if (dbParameters.ServerName.CompareTo("(local)") == 0)
                        {
                            dbParameters.ServerName = Environment.MachineName;
                        }
                        return dbParameters;
                    }
                }
                catch (Exception er)
                {
                    AppManager.WriteLog(er, string.Format("Inner Error: Loading connection settings of previous version faild from file {0}!", versionFile));
                }
                finally
                {
                    // Closing in finally releases the file on the return path and on the exception
                    // path alike.
                    if (dllSettingsFileStream != null)
                        dllSettingsFileStream.Close();
                }
            }
            return null;
        }


        #region Inner methods

        private static List<string> defineConnectionSettingsOfPreviousVersionFilePaths()
        {
            List<string> filesList = new List<string>();
            var localAppPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Spaces in the company name become underscores, so "A B" gives the folder "A_B".
            var developerAppPath = Path.Combine(localAppPath, AppManager.CommonInfo.DeveloperCompanyName.Replace(' ', '_'));
            string versionFolderName = null;
            if (!Directory.Exists(developerAppPath))
            {
                return null;
            }
            // Only the first project decides the folder prefix: PMS maps to "PMS", any other
            // project to its enum name, giving patterns such as "PMS.exe_Url_*".
            var appProjectName = AppManager.CommonInfo.Projects[0] == CommonProgrammInfo.ProjectName.PMS ? "PMS" : AppManager.CommonInfo.Projects[0].ToString();
            var foldersList = Directory.EnumerateDirectories(developerAppPath, string.Format("{0}.exe_Url_*", appProjectName)).ToList();
            if (foldersList == null || foldersList.Count == 0)
            {
                return null;
            }
            if (AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.PMS))
            {
                versionFolderName = "2.0.0.0";
            }
            else if (AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.PMC))
            {
                versionFolderName = "1.0.0.0";
            }
            else
            {
                return null;
            }

            // Only folders that really contain the file are kept, so the list can be empty, which
            // the caller treats as no result.
            foreach (var foldersPath in foldersList)
            {
                var fullFilePath = Path.Combine(foldersPath, versionFolderName, "user.config");
                if (File.Exists(fullFilePath))
                    filesList.Add(fullFilePath);
            }
            return filesList;
        }


        /// <summary>
        /// Expects the layout root &gt; userSettings &gt; DBSettings.Properties.Settings &gt;
        /// setting elements with a name attribute. Returns null when either container is missing;
        /// the timeout fields stay 0.
        /// </summary>
        private static ConnectionSettings Load(Stream xmlFile)
        {
            var xDocument = XDocument.Load(xmlFile);

            var userSettingsElement = xDocument.Root.Element("userSettings");
            if (userSettingsElement == null)
            {
                return null;

            }
            var dbSettings = userSettingsElement.Element("DBSettings.Properties.Settings");
            if (dbSettings == null)
            {
                return null;
            }
            var settingNodeElements = dbSettings.Elements("setting").ToList();
            if (settingNodeElements == null)
            {
                return null;
            }
            // Each of the four settings must exist. A missing one makes FirstOrDefault return
            // null, and reading .Value then throws. A setting without a name attribute also
            // throws. The serv_sql_type value ends up in InstanceName.
            var servName = settingNodeElements.Where(i => i.Attribute("name").Value.CompareTo("serv_name") == 0).FirstOrDefault().Value;
            var user = settingNodeElements.Where(i => i.Attribute("name").Value.CompareTo("user") == 0).FirstOrDefault().Value;
            var sqlType = settingNodeElements.Where(i => i.Attribute("name").Value.CompareTo("serv_sql_type") == 0).FirstOrDefault().Value;
            var password = settingNodeElements.Where(i => i.Attribute("name").Value.CompareTo("password") == 0).FirstOrDefault().Value;

            ConnectionSettings cs = new ConnectionSettings()
            {
                ServerName = servName,
                InstanceName = sqlType,
                Login = user,
                Password = password
            };
            return cs;
        }

        #endregion
    }
}
