using System;
using BaseLib.OS;
using Microsoft.Win32;

namespace MarinerSetup.Models.Installations
{
    /// <summary>
    /// .NET Framework 3.5 SP1. Systems up to Windows 7 and Server 2008 run the redistributable from the setup
    /// folder; later systems enable the Windows feature from the sources\sxs folder with DISM.
    /// </summary>
    class FW3_5Installation : InstallationComponentOSDependence
    {
        public FW3_5Installation(BaseLib.OS.OperatingSystem os)
            : base(Settings.FW3_5SetupCaption, os)
        {
        }

        /// <summary>
        /// Installed when the v3.5 setup key says Install=1 with service pack 1 or later.
        /// </summary>
        protected override bool checkIsAlreadyInstalled()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5"))
            {
                if (key == null)
                    return false;

                int install, sp;
                return int.TryParse(Convert.ToString(key.GetValue("Install")), out install) && install == 1
                    && int.TryParse(Convert.ToString(key.GetValue("SP")), out sp) && sp >= 1;
            }
        }

        private bool isRedistributableOS
        {
            get
            {
                switch (currentOS.OS)
                {
                    case OSVersion.WindowsXP:
                    case OSVersion.WindowsServer2003:
                    case OSVersion.WindowsServer2003R2:
                    case OSVersion.WindowsVista:
                    case OSVersion.WindowsServer2008:
                    case OSVersion.Windows7:
                        return true;
                    default:
                        return false;
                }
            }
        }

        protected override string getSetupArguments()
        {
            return isRedistributableOS
                ? "/q /norestart"
                : String.Format("/Online /Enable-Feature /FeatureName:NetFx3 /All /LimitAccess /Source:\"{0}\" /Quiet /NoRestart", Settings.FW3_5SourcesFolder);
        }

        protected override string getSetupFile()
        {
            return isRedistributableOS ? FindAnySetupFileInFolder(Settings.FW3_5SetupFileFolder) : "dism.exe";
        }

        public override string GetManualFilePath()
        {
            return null;
        }
    }
}
