/*
 * Static helpers that run the setup steps and keep their exceptions away from the UI. Most of them
 * wrap their work in try/catch, log failures through AppManager, and return a bool or null or show
 * a message box instead of throwing. Prerequisite components are checked with
 * CheckComponentForInstalled and then installed in list order by InstallComponents.
 * InstallComponents can stop for a reboot and resume later through the autorun shortcut. The
 * Mariner system goes through InstallMariner, which uninstalls related products first; logs can be
 * zipped, and the installed system or a component's manual installer can be opened.
 */
using BaseLib;
using BaseLib.OS;
using MarinerSetup.Models;
using MarinerSetup.Models.Installations;
using MarinerSetup.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace MarinerSetup
{
    static class SetupManager
    {
        public static BaseLib.OS.OperatingSystem GetCurrentOS()
        {
            try
            {
                return CurrentOS.GetCurrentOS();
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Initializing current operation system failed!");
            }

            // Null means the OS could not be determined.
            return null;
        }

        /// <summary>
        /// Rebooting system
        /// </summary>
        /// <returns>True if it is successful</returns>
        private static bool Reboot()
        {
            try
            {
                return SystemManager.RebootOS();
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Rebooting operation system failed!");
            }

            return false;
        }

        /// <summary>
        /// Checking for installed components
        /// </summary>
        /// <param name="components">Must install</param>
        /// <returns>If false all is installed or on error</returns>
        public static bool CheckComponentForInstalled(List<InstallationComponent> components)
        {
            // When a component's check throws, the error is logged and the loop moves on; that
            // component keeps whatever State it already had.
            foreach (InstallationComponent component in components)
            {
                try
                {
                    component.CheckIsAlreadyInstalled();
                }
                catch (Exception e)
                {
                    AppManager.WriteLog(e, String.Format("Component {0} checking failed!", component.Caption));
                }
            }

            // True when at least one component is still NotYetInstalled after the checks, which
            // means there is something to install.
            bool ret = components.Where(i => i.State == ComponetState.NotYetInstalled).Any();

            return ret;
        }

        public static bool InstallComponents(List<InstallationComponent> components, Setup currentSetup)
        {
            foreach (InstallationComponent component in components)
            {
                // Components that already have an InstallResult are skipped, so calling this again
                // only handles components not yet attempted.
                if (component.InstallResult != InstallationResult.None)
                    continue;
                
                try
                {
                    // If Install returns false, the loop stops here. The component's InstallResult
                    // decides whether a reboot is offered first.
                    if (component.Install() == false)
                    {
                        if (component.InstallResult == InstallationResult.RebootRequired)
                            if (MessageBox.Show(Resources.mConfirmReboot, Resources.txtReboot, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                            {
                                // The current setup's arguments are stored in the Startup shortcut
                                // before the reboot, so the setup reopens with them at the next
                                // login. App_Startup deletes the shortcut when it receives a
                                // session.
                                var args = SetupSessionManager.CreateArgs(currentSetup);

                                new AutoRunHelper().CreateShortcutInAutoRun(args);

                                // True here means a reboot has started, not that every component
                                // is installed. If the reboot fails, the shortcut is removed so
                                // setup will not relaunch at a later login.
                                if (Reboot())
                                {
                                    AppManager.WriteLog(String.Format("Rebooting after installation {0} is started.", component.Caption));
                                    return true;
                                }
                                else
                                    new AutoRunHelper().DeleteShortcutFromAutoRun();
                            }
                            else
                                AppManager.WriteLog(String.Format("User cancel reboot after installation {0}.", component.Caption));

                        // Reached after a failed install, a declined reboot or a failed reboot;
                        // the remaining components are left untouched.
                        return false;
                    }
                }
                catch (Exception e)
                {
                    AppManager.WriteLog(e, String.Format("Component installing {0} failed!", component.Caption));
                    return false;
                }
            }

            // True once every component has installed in this call or already had a result before
            // it.
            return true;
        }

        public static bool InstallMariner(MarinerSystemInstallation mariner)
        {
            try
            {
                // A false result from the uninstall step aborts before msiexec runs.
                if (mariner.PrepareBeforeInstall() == false)
                    return false;

                return mariner.Install();
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, String.Format("Mariner {0} installing failed!", mariner.Caption));
            }

            return false;
        }

        public static string CreateLogPackage(params string[] Logs)
        { 
            try
            {
                string logPackageFolder = System.IO.Path.Combine(AppManager.CurrentLogDir, Settings.LogPackageDirName);
                
                if(!System.IO.Directory.Exists(logPackageFolder))
                    System.IO.Directory.CreateDirectory(logPackageFolder);

                List<string> logs = new List<string>();

                // Missing log files are logged and left out instead of failing the package.
                foreach (var log in Logs)
                    if (System.IO.File.Exists(log))
                        logs.Add(log);
                    else
                        AppManager.WriteLog(String.Format("Log file {0} not found!", log));

                string zipFile = System.IO.Path.Combine(logPackageFolder, Settings.LogPackageZipName);

                ZipManager.CreateArchiveFromFiles(zipFile, logs);

                // Returns the path without extension that was given to ZipManager; null from this
                // method means packaging failed.
                return zipFile;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Create log package failed!");
            }

            return null;
        }

        public static void OpenManualComponentInstallation(InstallationComponent component)
        {
            try
            {
                string setupFilePath = component.GetManualFilePath();

                // A null path is turned into an exception, so the catch below logs it and shows
                // the file-open error.
                if (setupFilePath == null)
                    throw new Exception(String.Format("File {0} is not found!", setupFilePath));

                FileManager.OpenFile(setupFilePath, null);
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, String.Format("Installation manual {0} opening failed!", component.Caption));
                MessageBox.Show(Resources.mErFileOpen);

            }
        }

        public static void LaunchMarinerSystem(MarinerSystemInstallation mariner)
        {
            try
            {
                string setupFilePath = mariner.LaunchFilePath;

                // A missing exe is turned into an exception, so it is logged with the system name
                // and the user sees the launch error.
                if (!System.IO.File.Exists(setupFilePath))
                    throw new Exception(String.Format("File {0} is not found!", setupFilePath));

                FileManager.OpenFile(setupFilePath, null);
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, String.Format("{0} launching failed!", mariner.SystemInfo.Name));
                MessageBox.Show(Resources.mErLaunch);
            }
        }
    }
}
