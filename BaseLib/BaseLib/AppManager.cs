using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BaseLib.Project_features;

namespace BaseLib
{
    /// <summary>
    /// Context of the running application: its identity, start-up parameters, user, folders and log.
    /// </summary>
    public static class AppManager
    {
        private static readonly object _logLock = new object();
        private static string _currentLogFilePath;

        static AppManager()
        {
            InitializeInfo = new InitializeInfo();
            ContactInfo = new ContactInfo();
            AppDataSubPath = string.Empty;
        }

        #region Context

        /// <summary>
        /// The running program (set by AppBase from CreateCommonProgrammInfo).
        /// </summary>
        public static CommonProgrammInfo CommonInfo { get; set; }

        /// <summary>
        /// Start-up parameters of the running program.
        /// </summary>
        public static InitializeInfo InitializeInfo { get; set; }

        /// <summary>
        /// The logged-in user.
        /// </summary>
        public static AppUser CurrentUser { get; set; }

        public static ContactInfo ContactInfo { get; set; }

        #endregion

        #region Folders

        /// <summary>
        /// Sub-path of the program's folders under the common application data (e.g. "Maker\Installations\").
        /// </summary>
        public static string AppDataSubPath { get; set; }

        /// <summary>
        /// Folder of the running executable (without a separator at the end).
        /// </summary>
        public static string CurrentDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }

        /// <summary>
        /// Folder of the program under the common application data that stays the same from version to version.
        /// </summary>
        public static string CommonAppDirWithoutVersion
        {
            get
            {
                var programName = CommonInfo != null ? CommonInfo.ProgramName : null;
                var parts = new[] { Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppDataSubPath, programName };
                return Path.Combine(parts.Where(p => !string.IsNullOrEmpty(p)).ToArray());
            }
        }

        public static string CurrentLogDir
        {
            get { return Path.Combine(CommonAppDirWithoutVersion, "Logs"); }
        }

        /// <summary>
        /// Log file of this run (one file per start).
        /// </summary>
        public static string CurrentLogFilePath
        {
            get
            {
                if (_currentLogFilePath == null)
                    _currentLogFilePath = Path.Combine(CurrentLogDir, string.Format("Log_{0:yyyy-MM-dd_HH-mm-ss}.txt", DateTime.Now));
                return _currentLogFilePath;
            }
        }

        public static string UserDocumentsDir
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); }
        }

        /// <summary>
        /// Opens the log folder in Explorer.
        /// </summary>
        public static void OpenLogDir()
        {
            try
            {
                Directory.CreateDirectory(CurrentLogDir);
                Process.Start(CurrentLogDir);
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Can't open the log folder");
            }
        }

        #endregion

        #region Log

        public static void WriteLog(string message)
        {
            WriteLog(null, message);
        }

        public static void WriteLog(Exception ex)
        {
            WriteLog(ex, null);
        }

        /// <summary>
        /// Appends a time-stamped record (and the exception with its inner exceptions) to the log file. Never throws.
        /// </summary>
        public static void WriteLog(Exception ex, string message)
        {
            try
            {
                var text = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}", DateTime.Now, message);
                for (var e = ex; e != null; e = e.InnerException)
                    text += Environment.NewLine + e.GetType().FullName + ": " + e.Message + Environment.NewLine + e.StackTrace;

                lock (_logLock)
                {
                    Directory.CreateDirectory(CurrentLogDir);
                    File.AppendAllText(CurrentLogFilePath, text + Environment.NewLine);
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
