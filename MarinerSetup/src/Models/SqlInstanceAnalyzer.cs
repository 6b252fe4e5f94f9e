/*
 * Finds installed SQL Server instances in two ways and locates service executables. The registry
 * way merges the native and Wow6432Node "Instance Names\SQL" keys into one name-to-value map and
 * logs it. The WMI way first picks a ComputerManagement namespace under root\Microsoft\SqlServer.
 * It then reads instance names from the service names. The two path lookups query Win32_Service
 * and strip quotes from the reported PathName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Management;
using System.Text.RegularExpressions;

using BaseLib;

namespace MarinerSetup.Models
{
    internal static class SqlInstanceAnalyzer
    {
        public static Dictionary<string, string> GetInstalledSqlInstancesUseRegistry()
        {
            var result = new Dictionary<string, string>();

            // The 64-bit key is read first, so its entries win when the same name also appears
            // under Wow6432Node.
            var sql = getInstancesFromRegistry(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL");
            if (sql != null)
                result = result.Concat(sql).ToDictionary(i => i.Key, i => i.Value);
                
            var wow6432 = getInstancesFromRegistry(@"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\Instance Names\SQL");
            if (wow6432 != null)
            {
                foreach (var item in wow6432)
                {
                    // Skips names already taken from the 64-bit key, because Dictionary.Add would
                    // throw on a duplicate key.
                    if (result.Where(i => i.Key.CompareTo(item.Key) == 0).Any())
                        continue;
                    result.Add(item.Key, item.Value);
                }
            }

            var instancesInfo = string.Empty;
            foreach(var item in result)
            {
                // Each instance is added as its own line in the form "name [value]". If there are
                // none, the log shows "NA" instead.
                instancesInfo = string.Format("{0}\n{1} [{2}]", instancesInfo, item.Key, item.Value);
            }
            AppManager.WriteLog(string.Format("\nInstalled Sql Server instances: {0}", !string.IsNullOrWhiteSpace(instancesInfo) ? instancesInfo : "NA"));

            return result;
        }

        /// <summary>
        /// Returns null when the key is absent, so callers must check for null and not only for an
        /// empty map.
        /// </summary>
        private static Dictionary<string, string> getInstancesFromRegistry(string RegistryKeyPath)
        {
            // Opening the 64-bit view means the Wow6432Node path is read exactly as given and is
            // not redirected.
            RegistryKey hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            if (hive == null)
                return null;

            RegistryKey instanceKey = hive.OpenSubKey(RegistryKeyPath);
            if (instanceKey == null)
                return null;

            Dictionary<string, string> instances = new Dictionary<string, string>();

            var valuesNames = instanceKey.GetValueNames();
            foreach (string str in valuesNames)
            {
                instances.Add(str, instanceKey.GetValue(str).ToString());
            }
            instanceKey.Close();
            hive.Close();
            return instances;
        }

        public static List<string> GetInstalledSqlInstancesUseWMI()
        {
            List<string> installedInstances = new List<string>();

            string wmiNameSpace = GetCorrectWmiNameSpace();
            // An empty namespace means no usable provider was found, and the method returns null
            // without querying.
            if (string.Equals(wmiNameSpace, string.Empty))
                return null;

            try
            {
                string wmiQuery = string.Format("select * from SqlServiceAdvancedProperty where SQLServiceType = 1 and PropertyName = 'instanceID'");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiNameSpace, wmiQuery);
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    string serviceName = queryObj["ServiceName"].ToString();
                    installedInstances.Add(GetInstanceNameFromServiceName(serviceName));
                }
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Enumerating Sql Server instance failed (using WMI)!");
            }

            // Both "no instances" and "query failed" come back as null, never as an empty list.
            return installedInstances.Count > 0 ? installedInstances : null;
        }

        /// <summary>
        /// Namespaces are checked in a fixed order: ComputerManagement10, then 11, then the plain
        /// one. It returns an empty string when none is present or when enumeration throws a
        /// ManagementException.
        /// </summary>
        private static string GetCorrectWmiNameSpace()
        {
            string wmiNameSpace = @"root\Microsoft\SqlServer";
            List<string> nameSpaces = new List<string>();
            try
            {
                ManagementClass nsClass = new ManagementClass(new ManagementScope(wmiNameSpace), new ManagementPath("__namespace"), null);
                foreach (ManagementObject ns in nsClass.GetInstances())
                {
                    nameSpaces.Add(ns["Name"].ToString());
                }
            }
            catch(ManagementException ex)
            {
                AppManager.WriteLog(ex, "Enumerating Sql Server instanse failed (using WMI)!");
            }

            if (nameSpaces.Count > 0)
            {
                if (nameSpaces.Contains("ComputerManagement10"))
                {
                    wmiNameSpace += @"\ComputerManagement10";
                }
                else if (nameSpaces.Contains("ComputerManagement11"))
                {
                    wmiNameSpace += @"\ComputerManagement11";
                }
                else if (nameSpaces.Contains("ComputerManagement"))
                {
                    wmiNameSpace += @"\ComputerManagement";
                }
                else
                {
                    wmiNameSpace = string.Empty;
                }
            }
            else
            {
                wmiNameSpace = string.Empty;
            }

            return wmiNameSpace;
        }

        /// <summary>
        /// A named instance service such as "MSSQL$SQLEXPRESS" gives the text after '$', here
        /// "SQLEXPRESS". "MSSQLSERVER" is returned unchanged. With no '$', IndexOf returns -1, so
        /// the whole name comes back.
        /// </summary>
        private static string GetInstanceNameFromServiceName(string serviceName)
        {
            if (!string.IsNullOrEmpty(serviceName))
            {
                if (string.Equals(serviceName, "MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
                {
                    return serviceName;
                }
                else
                {
                    return serviceName.Substring(serviceName.IndexOf('$') + 1, serviceName.Length - serviceName.IndexOf('$') - 1);
                }
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetSqlBrowserServiceFilePath()
        {
            string path = null;

            var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Service WHERE Name ='SQLBrowser'");
            // If several services match, the path of the last one is kept.
            foreach (ManagementObject svc in searcher.Get())
            {
                path = svc["PathName"].ToString();
            }

            if (path == null)
                return null;

            string retPath = path;
            // All parts of the pattern are optional, so it matches any input. A quoted path
            // followed by arguments keeps only the text inside the quotes. An unquoted path keeps
            // the whole string.
            Regex r = new Regex(@"(""?)(?<path>[^""]*)(""?)");
            Match m = r.Match(path);
            if (m.Success)
                retPath = r.Match(path).Result("${path}");

            return retPath;
        }

        public static string GetSqlServerInstanceServiceFilePath(string sqlInstanse)
        {
            string path = null;

            // Backslashes and single quotes are escaped so the instance name stays inside the
            // quoted WQL literal. A null instance becomes an empty name.
            string escapedInstance = (sqlInstanse ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            var searcher = new ManagementObjectSearcher("root\\CIMV2", string.Format("SELECT * FROM Win32_Service WHERE Name ='MSSQL${0}'", escapedInstance));
            foreach (ManagementObject svc in searcher.Get())
            {
                path = svc["PathName"].ToString();
            }

            if (path == null)
                return null;

            string retPath = path;
            Regex r = new Regex(@"(""?)(?<path>[^""]*)(""?)");
            Match m = r.Match(path);
            if (m.Success)
                retPath = r.Match(path).Result("${path}");

            return retPath;
        }
    }
}
