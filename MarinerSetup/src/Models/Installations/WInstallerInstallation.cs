using System;
using System.Diagnostics;
using System.IO;

namespace MarinerSetup.Models.Installations
{
    /// <summary>
    /// Windows Installer 4.5 or later, judged by the version of msi.dll; the setup file is taken
    /// from the x86 or x64 subfolder of the Windows Installer setup folder.
    /// </summary>
    class WInstallerInstallation : InstallationComponentOSDependence
    {
        public WInstallerInstallation(BaseLib.OS.OperatingSystem os)
            : base(Settings.WInstallerSetupCaption, os)
        {
        }

        protected override bool checkIsAlreadyInstalled()
        {
            string msiDll = Path.Combine(Environment.SystemDirectory, "msi.dll");
            if (!File.Exists(msiDll))
                return false;

            FileVersionInfo info = FileVersionInfo.GetVersionInfo(msiDll);
            return new Version(info.FileMajorPart, info.FileMinorPart) >= new Version(4, 5);
        }

        protected override string getSetupArguments()
        {
            return "/quiet /norestart";
        }

        protected override string getSetupFile()
        {
            var sysType = currentOS.Is64BitOperatingSystem ? "x64" : "x86";
            return FindAnySetupFileInFolder(Path.Combine(Settings.WInstallerSetupFileFolder, sysType));
        }

        public override string GetManualFilePath()
        {
            return null;
        }
    }
}
