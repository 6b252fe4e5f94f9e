/*
 * Builds a machine fingerprint from the processor ID, a board product and serial string, and the
 * OS serial number, hashed together with a caller-supplied salt. Each part falls back to the NO
 * INFORMATION text when it comes back empty. The processor and board reads also fall back when
 * they throw, and the placeholder then becomes part of the hashed text.
 */
using BaseLib;
using BaseLib.OS;
using System;
using System.Management;

namespace BaseApplicationClasses.Helpers
{
    /// <summary>
    /// Класс, для получения цифровых идентификаторов устройства
    /// </summary>
    public static class HardwareManager
    {
        public static string GetHardwareId(string salt)
        {
            var cpu = GetCPUID();
            var mother = GetMotherboardID();
            var os = GetOSID();

            // Plain concatenation with no separator: a change in any one part, including a switch
            // to the placeholder, changes the resulting hash.
            var before = cpu + mother + os;

            //В итоге, получаем один хэш
            return CodingManager.GetHash(before, salt);
        }

        public static string GetCPUID()
        {
            string cpuId = "";
            try
            {
                var result = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_Processor");

                // Only the first processor with a non-empty ProcessorId is used; later ones are
                // iterated but ignored.
                foreach (ManagementObject mObject in result.Get())
                {
                    if (String.IsNullOrEmpty(cpuId))
                    {
                        cpuId = mObject["ProcessorId"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Can't get cpu!");
            }

            return String.IsNullOrEmpty(cpuId) ? noInformation : cpuId;
        }

        public static string GetMotherboardID()
        {
            string mbSerialNumber = "";
            try
            {
                var result = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM CIM_Card");

                foreach (ManagementObject mo in result.Get())
                {
                    if (String.IsNullOrEmpty(mbSerialNumber))
                    {
                        var serial = mo["SerialNumber"].ToString();
                        var product = mo["Product"].ToString();
                        // A space is inserted whenever either part is non-empty, e.g. product "B1"
                        // with empty serial gives "B1 ". When both are empty the result stays
                        // empty and the next CIM_Card is tried.
                        var addThis = !(String.IsNullOrEmpty(serial) && String.IsNullOrEmpty(product)) ? " " : null;
                        mbSerialNumber = string.Format("{0}{1}{2}", product, addThis, serial);
                    }
                }
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, "Can't get motherboard!");
            }

            return String.IsNullOrEmpty(mbSerialNumber) ? noInformation : mbSerialNumber;
        }

        public static string GetOSID()
        {
            // This lookup is outside any try, so an exception here propagates to GetHardwareId's
            // caller.
            BaseLib.OS.OperatingSystem os = CurrentOS.GetCurrentOS();
            var serial = os.GetSerialNumber();

            return String.IsNullOrEmpty(serial) ? noInformation : serial;
        }

        public static readonly string noInformation = "NO INFORMATION";
    }
}
