using System;
using System.Diagnostics;
using System.IO;

namespace BaseLib.CustomLog
{
    /// <summary>
    /// Logs of a special kind (TLog), each kind in a folder of its own (named after the kind) in the log folder.
    /// </summary>
    public static class Logger<TLog> where TLog : class
    {
        public static string LogDir
        {
            get { return Path.Combine(AppManager.CurrentLogDir, typeof(TLog).Name); }
        }

        /// <summary>
        /// Opens the folder of the logs of this kind in Explorer.
        /// </summary>
        public static void OpenLogDir()
        {
            try
            {
                Directory.CreateDirectory(LogDir);
                Process.Start(LogDir);
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Can't open the log folder {0}", LogDir));
            }
        }
    }

    /// <summary>
    /// Log of the data exchange with 1C.
    /// </summary>
    public class Log1C
    {
    }

    /// <summary>
    /// Log of the imports from CSV files.
    /// </summary>
    public class LogCSV
    {
    }
}
