/*
 * Holds the detected Windows version, its bitness and the descriptive properties that
 * CurrentOS.GetCurrentOS fills in. It reads the installation's serial number through WMI only when
 * asked.
 */
using System;
using System.Management;

namespace BaseLib.OS
{
    /// <summary>
    /// The operating system of a computer.
    /// </summary>
    public class OperatingSystem
    {
        public OperatingSystem(OSVersion os, bool is64Bit, OSProperties properties)
        {
            OS = os;
            Is64BitOperatingSystem = is64Bit;
            Properties = properties;
        }

        public OSVersion OS { get; private set; }

        public bool Is64BitOperatingSystem { get; private set; }

        public OSProperties Properties { get; private set; }

        /// <summary>
        /// Serial number of the Windows installation; null when it can't be read.
        /// </summary>
        public string GetSerialNumber()
        {
            try
            {
                // The first row's value is returned. When there are no rows, or when an exception
                // occurs and is logged, the method gives null.
                using (var searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_OperatingSystem"))
                    foreach (ManagementObject item in searcher.Get())
                        return Convert.ToString(item["SerialNumber"]);
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Can't get the serial number of the OS");
            }
            return null;
        }

        public override string ToString()
        {
            // Example: Windows7 with "Service Pack 1", version 6.1.7601.65536 on a 64-bit system
            // gives "Windows7 Service Pack 1 (6.1.7601.65536, x64)". A null Properties throws
            // here.
            return string.Format("{0} {1} ({2}, {3})", OS, Properties.ServicePack, Properties.Version, Is64BitOperatingSystem ? "x64" : "x86");
        }
    }
}
