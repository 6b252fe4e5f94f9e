/*
 * Stores two values in the application's user settings, a last date (date part only) and a last
 * id, and reads an install date from a registry key under HKEY_LOCAL_MACHINE. Every accessor
 * catches its own exceptions and logs them through AppManager.WriteLog. Getters then return null,
 * and setters return without saving, so callers must treat null as "unknown" rather than expect an
 * exception. Each setter saves the settings right after assigning, so the value persists at once.
 */
using System;
using System.Linq;
using System.IO;

using BaseApplicationClasses.Properties;
using BaseLib;

using Microsoft.Win32;

namespace BaseApplicationClasses.Helpers.Lexcises
{
    public class LastEnterHelper
    {
        /// <summary>
        /// Returns the stored setting as is; null comes back only when reading the settings throws.
        /// </summary>
        public static DateTime? GetLastDate()
        {
            try
            {
                return Settings.Default.lastDate;
            }
            catch(Exception e)
            {
                AppManager.WriteLog(e);
                return null;
            }
        }

        public static void SetLastDate(DateTime date)
        {
            try
            {
                // Only the calendar day is kept, so a value taken at 17:45 is stored as midnight
                // of that same day.
                Settings.Default.lastDate = date.Date;
                // Save writes the settings to disk now; without it the new value would exist only
                // in memory.
                Settings.Default.Save();
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e);
            }
        }

        public static DateTime? GetLastInstallDate()
        {
            // The key path joins fixed segments with the program name, the module's numeric value
            // and the version string, separated by backslashes, so each program, module and
            // version combination reads its own key.
            var keyPath = Path.Combine(new string[] { "SOFTWARE",
                                                      "SOLBENIA",
                                                      AppManager.CommonInfo.ProgramName,
                                                      ((int)AppManager.CommonInfo.Module).ToString(),
                                                      AppManager.CommonInfo.Version.ToString()
            });
            try
            {
                // OpenSubKey opens the key read-only and returns null when the key does not exist,
                // which is reported as no date.
                var key = Registry.LocalMachine.OpenSubKey(keyPath);
                if (key == null)
                {
                    return null;
                }

                var value = key.GetValue("Date");
                if (value == null)
                {
                    return null;
                }

                // The raw value is turned into text and parsed with the current culture; text that
                // does not parse is logged and yields null.
                if (DateTime.TryParse(value.ToString(), out DateTime res))
                    return res;
                else
                {
                    AppManager.WriteLog("Loading value from registry failed :" + value);
                    return null;
                }
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Loading value from registry failed.");
                return null;
            }
        }

        public static int? GetLastId()
        {
            try
            {
                return Settings.Default.lastId;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e);
                return null;
            }
        }

        /// <summary>
        /// Same pattern as SetLastDate: assign, save at once, and only log on failure.
        /// </summary>
        public static void SetLastId(int lastId)
        {
            try
            {
                Settings.Default.lastId = lastId;
                Settings.Default.Save();
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e);
            }
        }
    }
}
