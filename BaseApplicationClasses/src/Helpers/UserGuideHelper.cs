/*
 * Opens the first help file matching a pattern, "*.chm" by default, from a language subfolder of
 * UserGuide beside the application. The English folder is tried only when the application language
 * is English. The Russian folder is the fallback for every language. When nothing is found or
 * opening fails, the problem is logged and not thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using BaseLib;
using BaseLib.Project_features;

namespace BaseApplicationClasses.Helpers
{
    public class UserGuideHelper
    {
        static string DefaultHelpFormatFile_En = "*.chm";
        static string DefaultHelpFormatFile_Ru = "*.chm";

        static string HelpDir_En
        {
            get { return Path.Combine(AppManager.CurrentDir, "UserGuide", "en"); }
        }

        static string HelpDir_Ru
        {
            get { return Path.Combine(AppManager.CurrentDir, "UserGuide", "ru"); }
        }

        /// <summary>
        /// If file was found - open it
        /// </summary>
        public static void OpenUserGuideFile(string helpFormatFile_En = null, string helpFormatFile_Ru = null)
        {
            // A null argument falls back to the default pattern for that language.
            string helpFormatFile_En_ = helpFormatFile_En == null ? DefaultHelpFormatFile_En : helpFormatFile_En;
            string helpFormatFile_Ru_ = helpFormatFile_Ru == null ? DefaultHelpFormatFile_Ru : helpFormatFile_Ru;

            try
            {
                // The English folder is tried only for English; if it is missing or holds no
                // match, control falls through to the Russian folder.
                if(LanguageHelper.CurrentApplicationLanguage == LanguageTypes.En)
                    if (OpenUserGuideInDir(HelpDir_En, helpFormatFile_En_))
                        return;

                if (!OpenUserGuideInDir(HelpDir_Ru, helpFormatFile_Ru_))
                    AppManager.WriteLog("User Guide files were not found!");
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't open User Guide File!");
            }
        }

        /// <summary>
        /// Open file in concrete directory
        /// </summary>
        static bool OpenUserGuideInDir(string dirName, string fileFormat)
        {
            if (!Directory.Exists(dirName))
                return false;

            // The pattern is a file-system wildcard, and files[0] is simply the first match in
            // enumeration order.
            List<string> files = Directory.EnumerateFiles(dirName, fileFormat).ToList();

            if (files.Count > 0)
            {
                Process process = new Process();
                // The file is opened by starting a process on its path; any exception propagates
                // to the caller's catch.
                process.StartInfo = new ProcessStartInfo(files[0]);
                process.Start();
                return true;
            }

            return false;
        }
    }
}
