/*
 * Installs a named SQL Server instance by running a setup executable picked by OS bitness, with
 * unattended arguments built from the instance name and sa password, which default to values from
 * Settings. The protected overrides give the base class the setup file, the argument string and
 * the already-installed check. Install runs the base install first, and only if that succeeds adds
 * Windows Firewall exception rules for the SQL Browser service and the instance service. Two
 * objects are equal when their instance names match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BaseLib;
using BaseLib.OS;
using MarinerSetup.Properties;
using OperatingSystem = BaseLib.OS.OperatingSystem;

namespace MarinerSetup.Models.Installations
{
    internal class SqlInstanceInstallation : InstallationComponentOSDependence
    {
        private string instanceName;
        private string sa_psw;

        public string InstanceName
        {
            get { return instanceName; }
            set { instanceName = value; }
        }
        public string SAPsw
        {
            get { return sa_psw; }
            set { sa_psw = value; }
        }

        public string SqlInstallationLogFile
        {
            get { return Settings.SqlInstallationLogFile; }
        }

        /// <summary>
        /// The caption passed to the base class combines the setup caption with the instance name
        /// from Settings, in the form "caption (name)".
        /// </summary>
        public SqlInstanceInstallation(OperatingSystem os)
            : base(string.Format("{0} ({1})", Settings.SqlServerSetupCaption, Settings.SqlInstanceName), os)
        {
            InstanceName = Settings.SqlInstanceName;
            SAPsw = Settings.SqlInstanceSaPsw;
        }

        public override bool Install()
        {
            var result = base.Install();
            if (!result) return false;
            // The firewall result is not checked, so Install reports true whenever the base
            // install succeeded.
            ConfigureWFirewallForSqlServer();
            return true;
        }

        protected override bool checkIsAlreadyInstalled()
        {
            return IsInstanceInstalled();
        }

        protected override string getSetupArguments()
        {
            // Each item becomes a "/item" switch. InstanceName and SAPsw are inserted as they
            // stand, so the values set on this object at the time of the call are the ones used.
            return buildArgStringForInstall(
                "qs",
                "Hideconsole",
                "Action=Install",
                "IACCEPTSQLSERVERLICENSETERMS",
                "Features=SQL,Tools",
                "InstanceName=" + InstanceName,
                "SQLSVCACCOUNT=\"NT AUTHORITY\\SYSTEM\"",
                "SQLSVCSTARTUPTYPE=Automatic",
                "BROWSERSVCSTARTUPTYPE=Automatic",
                "SQLSYSADMINACCOUNTS=\"Builtin\\Administrators\"",
                "SECURITYMODE=SQL",
                "SAPWD=" + SAPsw,
                "FILESTREAMLEVEL=1",
                "TCPENABLED=1");
        }

        private string getSetupFolder()
        {
            // On a 64-bit OS this picks the x64 subfolder of SqlServerSetupFileFolder, otherwise
            // the x86 one.
            var sysType = currentOS.Is64BitOperatingSystem ? "x64" : "x86";
            return Path.Combine(Settings.SqlServerSetupFileFolder, sysType);
        }

        protected override string getSetupFile()
        {
            return FindAnySetupFileInFolder(getSetupFolder());
        }

        private string buildArgStringForInstall(params string[] argList)
        {
            string rez = string.Empty;
            // Each argument is prefixed with " /", so the result starts with a space: ("qs",
            // "Hideconsole") gives " /qs /Hideconsole". An empty list gives an empty string.
            foreach (var arg in argList)
                rez = string.Format("{0} /{1}", rez, arg);
            return rez;
        }

        public bool ConfigureWFirewallForSqlServer()
        {
            bool rez = true;
            Dictionary<string, string> FilesForAdding = new Dictionary<string, string>();

            // These path lookups are outside the try block, so an exception thrown here leaves the
            // method before any rule is processed.
            string browserFile = SqlInstanceAnalyzer.GetSqlBrowserServiceFilePath();
            FilesForAdding.Add("Sql Browser", browserFile);

            string instanceFile = SqlInstanceAnalyzer.GetSqlServerInstanceServiceFilePath(InstanceName);
            FilesForAdding.Add(string.Format("Sql Server ({0})", InstanceName), instanceFile);


            foreach (KeyValuePair<string, string> fileEntry in FilesForAdding)
            {
                // This starting value never reaches the log below, because both the existing-rule
                // path and the exception path skip the rest of the loop with continue.
                int res = -1000;
                try
                {
                    // A true result is taken to mean the rule already exists. Adding it again is
                    // skipped and that entry does not affect the result.
                    if (SystemManager.SetEnableExceptionRuleInFireWall(currentOS, fileEntry.Key))
                    {
                        AppManager.WriteLog(string.Format("Exception rule \"{0}\" in firewall is existed!", fileEntry.Key));

                        continue;
                    }
                    res = SystemManager.AddExceptionRuleToFireWall(currentOS, fileEntry.Key, fileEntry.Value);

                    // Any nonzero exit code makes the overall result false, but the loop still
                    // goes on to the remaining entries.
                    if (res != 0) rez = false;
                }
                catch (Exception ex)
                {
                    AppManager.WriteLog(ex, string.Format("Adding exception rule to firewall for {0} ({1}) failed!", fileEntry.Key, fileEntry.Value));
                    rez = false;
                    continue;
                }

                if (res != 0) AppManager.WriteLog(string.Format("Adding exception rule to firewall for {0} ({1}) failed with exit code {2}!", fileEntry.Key, fileEntry.Value, res));
                else AppManager.WriteLog(string.Format("Adding exception rule to firewall for {0} ({1}) completed success (with exit code {2})!", fileEntry.Key, fileEntry.Value, res));
            }

            return rez;
        }

        /// <summary>
        /// Equals compares only InstanceName, and the hash comes from it too.
        /// </summary>
        public override int GetHashCode()
        {
            // A null name hashes to 0, so a null name does not throw here.
            return InstanceName == null ? 0 : InstanceName.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SqlInstanceInstallation)) return false;
            // string.Equals compares ordinally and is case-sensitive, so "SQLEXPRESS" and
            // "sqlexpress" count as different instances.
            return InstanceName.Equals((obj as SqlInstanceInstallation).InstanceName);
        }

        private bool IsInstanceInstalled()
        {
            var s1 = SqlInstanceAnalyzer.GetInstalledSqlInstancesUseWMI();
            // Both sources are always queried. A null list counts as no instances, and a match in
            // either list is enough.
            var res1 = s1 != null && s1.Contains(InstanceName);
            var s2 = SqlInstanceAnalyzer.GetInstalledSqlInstancesUseRegistry();
            // For registry entries, the name is matched against each entry's key. CompareTo
            // returning 0 means the strings are equal under culture-sensitive comparison.
            var res2 = s2 != null && s2.Where(i => i.Key.CompareTo(InstanceName) == 0).Any();
            return res1 || res2;
        }

        public override string GetManualFilePath()
        {
            // Returns null because this component supplies no manual file path.
            return null;
        }
    }
}
