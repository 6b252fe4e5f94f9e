/*
 * Holds the fixed captions, names and paths used by the setup. Setup and action folders are
 * computed on every read from the process's current working directory, so they follow the
 * directory the launcher runs in. Other paths are built from Windows special folders: Program
 * Files, Startup, the user profile and common application data.
 */
using System;
using System.IO;

namespace MarinerSetup
{
    static class Settings
    {
        public static string SqlServerSetupCaption
        {
            get { return "Sql Server 2008 R2"; }
        }

        public static string WInstallerSetupCaption
        {
            get { return "Windows Installer 4.5 (or more)"; }
        }

        public static string PowerShellSetupCaption
        {
            get { return "PowerShell"; }
        }

        public static string FW4SetupCaption
        {
            get { return "Microsoft .NET Framework 4"; }
        }

        public static string FW3_5SetupCaption
        {
            get { return "Microsoft .NET Framework 3.5 Service Pack 1"; }
        }

        public static string SqlInstanceName
        {
            get { return "SOLBENIA"; }
        }

        public static string SqlInstanceSaPsw
        {
            get { return "<SQL_SA_PASSWORD>"; }
        }

        public static string SqlInstallationPath 
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Microsoft SQL Server"); }
        }

        public static string SqlInstallationLogFile 
        {
            // The Summary.txt log in Setup Bootstrap\Log under the 100 subfolder of
            // SqlInstallationPath.
            get { return Path.Combine(SqlInstallationPath, @"100\Setup Bootstrap\Log\Summary.txt");}
        }

        public static string SetupFileFolder
        {
            get
            {
                // Root of the bundled installers; each component folder is a subfolder of it, e.g.
                // working directory D:\Setup gives D:\Setup\SetupFiles\WInstaller.
                return Path.Combine(Directory.GetCurrentDirectory(), "SetupFiles");
            }
        }

        public static string WInstallerSetupFileFolder
        { 
            get {
                return Path.Combine(SetupFileFolder, "WInstaller");
            }
        }

        public static string FW3_5SetupFileFolder 
        { 
            get {
                return Path.Combine(SetupFileFolder, "FW3_5");
            }
        }

        public static string FW3_5SourcesFolder
        {
            // The sources\sxs subfolder inside the FW3_5 setup folder.
            get { return Path.Combine(FW3_5SetupFileFolder, "sources", "sxs"); }
        }

        public static string SqlServerSetupFileFolder
        {
            get
            {
                return Path.Combine(SetupFileFolder, "SqlServer");
            }
        }

        public static string PowerShellSetupFileFolder 
        {
            get 
            {
                return Path.Combine(SetupFileFolder, "PowerShell");
            }
        }

        public static string MarinerSystemSetupFileFolder
        {
            get
            {
                // MarinerSystemInstallation searches this folder for the package it passes to
                // msiexec.
                return Path.Combine(SetupFileFolder, "MarinerSystem");
            }
        }

        /// <summary>
        /// Actions folder with executable actions that may be used.
        /// </summary>
        public static string SetupActionsFolder
        {
            get
            {
                // Holds CleanNameExe. On exit, App copies it to the temp folder and starts it
                // hidden, with MainSetupFolderPath as its argument.
                return Path.Combine(Directory.GetCurrentDirectory(), "SetupActions");
            }
        }
        
        /// <summary>
        /// Executable file for cleaning setup folder
        /// </summary>
        public static string CleanNameExe 
        {
            get { return "CleanSetupFolder.exe"; }
        }

        /// <summary>
        /// Zipping folder name.
        /// </summary>
        public static string LogPackageDirName
        {
            // CreateLogPackage creates this folder under the current log directory to hold the
            // archive.
            get { return "SetupLogPackage"; }
        }

        /// <summary>
        /// Zip file name without extension.
        /// </summary>
        public static string LogPackageZipName
        {
            // Passed to ZipManager as is, so the package path that CreateLogPackage returns has no
            // extension.
            get { return "Log"; }
        }

        public static string MainSetupFolder
        {
            // The autorun shortcut sets this as its working directory. After a reboot the
            // working-directory-based paths above then resolve to the same setup folders again.
            get { return Directory.GetCurrentDirectory(); }
        }

        public static string MainSetupFile
        {
            // The target of the autorun shortcut created before a reboot.
            get { return Path.Combine(MainSetupFolder, "LauncherShell.exe"); }
        }

        public static string AutorunLnkPath
        {
            // A fixed name in the current user's Startup folder, so CreateShortcutInAutoRun and
            // DeleteShortcutFromAutoRun work on the same file.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), @"SolbeNia.lnk"); }
        }

        public static string MainSetupFolderPath
        {
            // For example C:\Users\<name>\SOLBENIA\TEMP; it is the only argument given to the
            // cleanup executable on exit.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "SOLBENIA", "TEMP"); }
        }

        public static string CommonAppDataFolderPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SOLBENIA"); }
        }
    }
}
