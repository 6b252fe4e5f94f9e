/*
 * Coordinates program updates through a locally installed Windows update service. A check first
 * confirms the service is installed, running and answering Ping. It then takes the alphabetically
 * last file with the program's update extension from the configured update folder and accepts it
 * only when name, module, version and hash all pass. Installing extracts the MSI into a temp
 * directory and asks the service, through a SUS_Proxy client, to install it two levels above the
 * current directory. Other helpers relaunch the new version, load a license found beside the
 * update file, restart the service and open the update folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;

using BaseApplicationClasses.SUS;
using BaseLib;
using BaseLib.Project_features.ProgramUpdates;
using AdminTaskManager;

using BaseApplicationClasses.Helpers.UpdateProgram;
using BaseApplicationClasses.Helpers.Lexcises;

namespace BaseApplicationClasses.Helpers
{
    public class UpdateProgramHelper
    {
        #region CONST+
        /// <summary>
        /// The exact name used to find the service among installed services and to restart it.
        /// </summary>
        static readonly string SERVICE_NAME = "SolbeniaUpdater";
        #endregion

        #region METHODS
        /// <summary>
        /// Has updates for program
        /// </summary>
        internal static bool HasUpdates(out string fileName)
        {
            fileName = null;
            // Thanks to &&, CheckUpdates is skipped when the service check fails, and fileName
            // stays null.
            return CheckService() && CheckUpdates(out fileName);
        }

        /// <summary>
        /// Has updates for program before app starts
        /// </summary>
        internal static bool HasUpdatesBeforeStart(out string fileName)
        {
            fileName = null;
            if (CheckService())
            {
                // A separate settings object's NeedUpdate flag decides whether the update folder
                // is searched at all; missing settings mean no update.
                var settings = US_Settings.GetCurrentSettings();
                if (settings == null)
                {
                    return false;
                }
                return settings.NeedUpdate && CheckUpdates(out fileName);
            }
            return false;
        }

        /// <summary>
        /// Update program
        /// </summary>
        internal static bool UpdateProgramm(string updatesPath)
        {
            TEMP temp = null;
            try
            {
                temp = new BaseLib.TEMP(Path.GetFileNameWithoutExtension(updatesPath), true);

                // The MSI is always written as setup.msi inside the temp directory, and the
                // service is given this path.
                var pathToMSI = Path.Combine(temp.DirName, "setup.msi");

                if (!UpdateInfoManager.SaveMSIToDirectory(updatesPath, pathToMSI))
                {
                    return false;
                }

                var proxy = SUS_Proxy.CreateProxy();
                if (proxy == null)
                {
                    return false;
                }

                // In development mode the user picks the target, and cancelling gives an empty
                // result that aborts below. Otherwise the target is two levels up, e.g.
                // C:\Apps\Prog\1.0\bin gives C:\Apps\Prog.
                var dirPath = AppManager.InitializeInfo.IsDevelopmentMode
                    ? BaseLib.FileDialogManager.ChooseDirectory(null, true, "Выберите папку для установки (только в режиме разработки)")
                    : Directory.GetParent(Directory.GetParent(AppManager.CurrentDir).FullName).FullName;

                if (String.IsNullOrEmpty(dirPath))
                {
                    return false;
                }

                AppManager.WriteLog($"Try to update program by updates {updatesPath} ...");

                // The install runs inside the service and its boolean reply is the result;
                // communication errors such as timeouts fall through to the catch and give false.
                var res = proxy.Install(
                    new SUS.UpdateInfo()
                    {
                        PathMSI = pathToMSI,
                        InstallPath = dirPath
                    });

                if (res)
                {
                    AppManager.WriteLog("Program updating was successfull!");
                }
                else
                {
                    AppManager.WriteLog("Program updating was failed!");
                }

                return res;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, $"Can't update program from updates: {updatesPath}!");
                return false;
            }
        }

        internal static BaseLib.Project_features.ProgramUpdates.UpdateInfo GetUpdateInfo(string path)
        {
            try
            {
                // Any exception from reading the update info is logged and turned into null.
                return UpdateInfoManager.GetUpdateInfo(path);
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Failed get update info for program!");
                return null;
            }
        }

        internal static void RunUpdatedProgram(string newVersion)
        {
            try
            {
                var srcPath = Assembly.GetEntryAssembly().Location;
                var oldVersion = AppManager.CommonInfo.Version.ToString();

                // The new executable path replaces every occurrence of the old version text. If
                // the old version text is "1.2", then ...\1.2\App.exe becomes ...\1.3\App.exe for
                // version "1.3".
                var pathToUpdated = srcPath.Replace(oldVersion, newVersion);

                if (File.Exists(pathToUpdated))
                {
                    var newProcess = new ProcessStartInfo(pathToUpdated);
                    // Starts the new program; this method does not end the current process.
                    Process.Start(newProcess);
                    AppManager.WriteLog($"Run program {pathToUpdated}");
                }
                else
                {
                    AppManager.WriteLog($"Can't find new program {pathToUpdated}!");
                }
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Failed to run updated  program!");
            }
        }

        internal static void SetNewLexcise(int installationId, string updatesPath)
        {
            string pathToLic;
            try
            {
                // License archives are looked for in the same directory as the update file; an
                // invalid path throws here and aborts with a log entry.
                pathToLic = Path.GetDirectoryName(updatesPath);
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Failed to load new lexcise!");
                return;
            }

            // Only an archive whose installation id equals installationId, and which passes the
            // other checks in LoadLexcise, is unpacked.
            if (LexciseLoadManager.LoadLexcise(installationId, pathToLic))
            {
                AppManager.WriteLog("Loading of Lexcise is successfully!");
            }
            else
            {
                AppManager.WriteLog("Loading of Lexcise is failed!");
            }
        }

        internal static bool RestartService()
        {
            SUS_Settings settings = null;
            try
            {
                settings = SUS_Settings.GetCurrentSettings();
                // When settings are null, reading Port throws, and the catch logs the shorter
                // message without port and folder.
                AppManager.WriteLog($"Try to start update service: Port is {settings.Port}, update folder is {settings.UpdateFolder}");
                // The restart is performed elevated by WindowsServiceManager, and its boolean
                // result is returned directly.
                return WindowsServiceManager.RestartService_RunAsAdmin(SERVICE_NAME, 3, TaskManager.GetAssemblyLocation());
            }
            catch (Exception e)
            {
                if (settings != null)
                    AppManager.WriteLog(e, $"Failed to restart update service: Port is {settings.Port}, update folder is {settings.UpdateFolder}!");
                else
                    AppManager.WriteLog(e, "Failed to restart update service!");
                return false;
            }
        }

        internal static bool IsServiceRunning()
        {
            try
            {
                // Services are matched by exact, case-sensitive name; a missing service counts as
                // not running.
                ServiceController[] services = ServiceController.GetServices();
                var sus = services.Where(i => i.ServiceName == SERVICE_NAME).FirstOrDefault();
                if (sus == null)
                {
                    return false;
                }

                // Only Running counts; pending or paused states return false.
                return sus.Status == ServiceControllerStatus.Running;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Failed to check state of update service!");
                return false;
            }
        }

        public static bool IsServiceInstalled()
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                var sus = services.Where(i => i.ServiceName == SERVICE_NAME).FirstOrDefault();

                return sus != null;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Failed to check if update service is installed!");
                return false;
            }
        }

        /// <summary>
        /// Check the update service
        /// </summary>
        private static bool CheckService()
        {
            try
            {
                // A missing service returns false without logging, while a stopped one is logged.
                if (!IsServiceInstalled())
                {
                    return false;
                }

                if (!IsServiceRunning())
                {
                    AppManager.WriteLog("Update service is stopped!");
                    return false;
                }

                var proxy = SUS_Proxy.CreateProxy();

                // The service must both yield a client and answer Ping with true.
                return proxy != null && proxy.Ping();
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't ping update service!");
                return false;
            }
        }


        /// <summary>
        /// Check updates for program
        /// </summary>
        private static bool CheckUpdates(out string fileName)
        {
            // fileName is reset here. Once a candidate is found it stays set even when a later
            // check returns false, so callers should use it only when the result is true.
            fileName = null;
            var settings = SUS_Settings.GetCurrentSettings();
            if (settings == null)
            {
                return false;
            }

            // A blank or nonexistent update folder means no updates, with nothing logged.
            if (String.IsNullOrWhiteSpace(settings.UpdateFolder) || !Directory.Exists(settings.UpdateFolder))
            {
                return false;
            }

            try
            {
                fileName = GetLatestUpdatesFile(settings.UpdateFolder);
                if (fileName == null)
                {
                    return false;
                }

                var info = UpdateInfoManager.GetUpdateInfo(fileName);

                if (info != null)
                {
                    if (info.ProjectName != AppManager.CommonInfo.ProgramNameForUpdating)
                    {
                        AppManager.WriteLog($"Failed program name {info.ProjectName} in update info for program (updates: {fileName})!");
                        return false;
                    }

                    if (info.ModuleId != ((int)AppManager.CommonInfo.Module))
                    {
                        AppManager.WriteLog($"Failed program module {info.ModuleId} in update info for program (updates: {fileName})!");
                        return false;
                    }

                    var newVersion = new ProgramVersion(info.Version);
                    // A version that parses to no numbers, or to the single number 0, is rejected;
                    // "0.1" would still go on to the comparison.
                    if (newVersion.Numbers.Count == 0 || (newVersion.Numbers.Count == 1 && newVersion.Numbers[0] == 0))
                    {
                        return false;
                    }

                    var comparer = new ProgramVersionComparer();
                    var compareRes = comparer.Compare(newVersion, AppManager.CommonInfo.Version);

                    // If new version is less then old - we didn't need to update
                    if (compareRes <= 0)
                    {
                        return false;
                    }

                    // Checking program
                    var checkResult = UpdateInfoManager.CheckHash(fileName);

                    if (checkResult)
                    {
                        AppManager.WriteLog($"Has updates for program (updates: {fileName})!");
                        return true;
                    }
                    else
                    {
                        AppManager.WriteLog($"Corrupted hash in update info for program (updates: {fileName})!");
                        return false;
                    }
                }
                // Reached when the update info could not be read.
                return false;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't check updates for program!");
                return false;
            }
        }

        static string GetLatestUpdatesFile(string path)
        {
            // The extension is derived from the program's update name and module number, so the
            // folder can hold updates for other programs or modules without them being picked up.
            string extension = UpdateInfoManager.GetFileExtension(AppManager.CommonInfo.ProgramNameForUpdating, ((int)AppManager.CommonInfo.Module));

            string[] allUpd = Directory.GetFiles(path, $"*.{extension}");
            if (allUpd == null || allUpd.Count() == 0)
            {
                return null;
            }

            // Paths are sorted as plain strings and the last one wins; for example, upd_2 sorts
            // after upd_1.
            var orderedNames = (from x in allUpd orderby x.ToString() select x).ToList();
            var last = orderedNames.Last();
            var resFile = Path.Combine(path, last);
            return resFile;   
        }

        /// <summary>
        /// Opens folder in windows explorer
        /// </summary>
        public static bool OpenFolderForUpdates()
        {
            try
            {
                var settings = SUS_Settings.GetCurrentSettings();
                // Null settings make this line throw, and the catch reports false.
                if (!Directory.Exists(settings.UpdateFolder))
                {
                    return false;
                }

                FileManager.OpenFolder(settings.UpdateFolder);
                return true;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't open folder for update!");
                return false;
            }
        }
        #endregion
    }
}
