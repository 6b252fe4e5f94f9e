/*
 * Finds out which Windows the program runs on. GetCurrentOS takes the version string, the version
 * number, the service pack and the bitness from Environment. GetVersion maps the NT major and
 * minor numbers, together with a WMI server check, to an OSVersion value.
 */
using System;
using System.Runtime.InteropServices;

namespace BaseLib.OS
{
    /// <summary>
    /// The operating system of this computer.
    /// </summary>
    public static class CurrentOS
    {
        /// <summary>
        /// A non-zero GetSystemMetrics result for this index picks WindowsServer2003R2 over
        /// WindowsServer2003 on the 5.2 server branch.
        /// </summary>
        private const int SM_SERVERR2 = 89;

        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int index);

        public static OperatingSystem GetCurrentOS()
        {
            var version = Environment.OSVersion;
            var properties = new OSProperties
            {
                Caption = version.VersionString,
                Version = version.Version.ToString(),
                ServicePack = version.ServicePack,
                Is64Bit = Environment.Is64BitOperatingSystem
            };
            return new OperatingSystem(GetVersion(version), properties.Is64Bit, properties);
        }

        private static OSVersion GetVersion(System.OperatingSystem version)
        {
            // Any platform other than NT gives Unknown before WMI is queried.
            if (version.Platform != PlatformID.Win32NT)
                return OSVersion.Unknown;

            bool isServer = IsServer();
            int major = version.Version.Major, minor = version.Version.Minor;

            // Example: 6.1 gives Windows7 on a workstation and WindowsServer2008R2 on a server.
            // Version 5.2 on a non-server also maps to WindowsXP.
            if (major == 5 && minor == 1)
                return OSVersion.WindowsXP;
            if (major == 5 && minor == 2)
                return isServer ? (GetSystemMetrics(SM_SERVERR2) != 0 ? OSVersion.WindowsServer2003R2 : OSVersion.WindowsServer2003) : OSVersion.WindowsXP;
            if (major == 6 && minor == 0)
                return isServer ? OSVersion.WindowsServer2008 : OSVersion.WindowsVista;
            if (major == 6 && minor == 1)
                return isServer ? OSVersion.WindowsServer2008R2 : OSVersion.Windows7;
            if (major == 6 && minor == 2)
                return isServer ? OSVersion.WindowsServer2012 : OSVersion.Windows8;
            if (major == 6 && minor == 3)
                return isServer ? OSVersion.WindowsServer2012R2 : OSVersion.Windows81;
            // Every major number from 10 up, whatever the minor, maps to Windows10 or
            // WindowsServer2016. Pairs matched by no branch, such as 5.0, fall through to Unknown.
            if (major >= 10)
                return isServer ? OSVersion.WindowsServer2016 : OSVersion.Windows10;
            return OSVersion.Unknown;
        }

        /// <summary>
        /// A server edition (the product type of Win32_OperatingSystem is not 1, "workstation").
        /// </summary>
        private static bool IsServer()
        {
            try
            {
                // The method returns on the first row. When there are no rows, or when an error is
                // logged, it returns false, and the system counts as a workstation.
                using (var searcher = new System.Management.ManagementObjectSearcher("SELECT ProductType FROM Win32_OperatingSystem"))
                    foreach (System.Management.ManagementObject item in searcher.Get())
                        return Convert.ToUInt32(item["ProductType"]) != 1;
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Can't get the product type of the OS");
            }
            return false;
        }
    }
}
