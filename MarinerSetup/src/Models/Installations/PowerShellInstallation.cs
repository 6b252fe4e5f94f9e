/*
 * Decides whether PowerShell must be installed and how to launch its installer on the running
 * Windows version. The installed check reads the Install value under the PowerShell 1 key in HKLM.
 * On Windows 7 the ocsetup.exe feature installer is run with the MicrosoftWindowsPowerShell
 * package name. Other systems run the first setup file found in a folder chosen by OS and bitness,
 * and both branches pass /quiet.
 */
using System;
using System.IO;
using BaseLib.OS;
using Microsoft.Win32;

namespace MarinerSetup.Models.Installations
{
    class PowerShellInstallation : InstallationComponentOSDependence
    {
        public PowerShellInstallation(BaseLib.OS.OperatingSystem os)
                : base(Settings.PowerShellSetupCaption, os)
        {                        
        }        

        protected override bool checkIsAlreadyInstalled()
        {
            return isAnyVersionInstalled();            
        }        

        protected override string getSetupArguments()
        {
            if (currentOS != null && currentOS.OS == BaseLib.OS.OSVersion.Windows7)
                return "MicrosoftWindowsPowerShell /quiet";
            else
                return "/quiet";
        }

        protected override string getSetupFile()
        {
            if (currentOS != null && currentOS.OS == BaseLib.OS.OSVersion.Windows7)
                return "ocsetup.exe";
            else
                return FindAnySetupFileInFolder(getSetupFolder());
        }

        /// <summary>
        /// Maps XP, Vista and both Server 2003 editions to a subfolder and appends x64 or x86, so
        /// 64-bit Vista gives PowerShellSetupFileFolder\VISTA\x64. Any other OS throws.
        /// </summary>
        private string getSetupFolder()
        {
            string foldOS = null;

            // Определяем папку для нужной OS
            switch (currentOS.OS)
            {
                case OSVersion.WindowsServer2003: foldOS = "SERVER2003"; break;
                // Server 2003 R2 shares the plain Server 2003 package folder.
                case OSVersion.WindowsServer2003R2: foldOS = "SERVER2003"; break;
                case OSVersion.WindowsVista: foldOS = "VISTA"; break;
                case OSVersion.WindowsXP: foldOS = "XP"; break;

                default:
                    throw new Exception(string.Format("Installation Powershell is not supported for current OS ({0})." ,currentOS.ToString()));
            }

            // Определяем нужную OS
            if (foldOS == null)
                throw new Exception("Define powershell setup file failed. OS is not 'XP' or 'VISTA' or 'Server 2003'.");

            // определяем битность
            string foldBit = this.currentOS.Is64BitOperatingSystem ? "x64" : "x86";

            return Path.Combine(Settings.PowerShellSetupFileFolder, foldOS, foldBit);
        }        
        
        private bool isAnyVersionInstalled()
        {
            const string powerShell1 = @"SOFTWARE\Microsoft\PowerShell\1";

            // Проверяем наличие папки с версией
            var powerShell1Key = Registry.LocalMachine.OpenSubKey(powerShell1);
            if (powerShell1Key == null)
                return false;

            // Определяем статус установки
            var installStatus = powerShell1Key.GetValue("Install");

            int status;
            // The value counts only if its text parses as an integer equal to 1. A missing value
            // or any other number means not installed.
            return (installStatus != null && int.TryParse(installStatus.ToString(), out status) && status == 1);
        }

        public override string GetManualFilePath()
        {
            // No manual is offered for this component, so null is returned.
            return null;
        }
    }
}
