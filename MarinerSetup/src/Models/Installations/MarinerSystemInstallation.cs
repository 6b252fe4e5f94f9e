/*
 * Describes installing one Mariner system as an MSI package run silently by msiexec, on top of an
 * OS-aware installation base. The constructor sets the defaults: an all-users install under a
 * SOLBENIA folder in Program Files, with related products removed. PrepareBeforeInstall must run
 * before Install; it uninstalls the related product codes and the system's own code. getSetupFile
 * and getSetupArguments hand msiexec and its command line to the base class, and msiexec writes
 * its log to the current log directory.
 */
using BaseLib;
using BaseLib.OS;
using MarinerSetup.Models.InstalledProduct;
using MarinerSetup.Properties;
using System;
using System.IO;

namespace MarinerSetup.Models.Installations
{
    /// <summary>
    /// Controlling installing mariner system
    /// </summary>
    class MarinerSystemInstallation : InstallationComponentOSDependence
    {
        private SingleMultiUserInstallation _userInstallation;
        private IInstallSystem _prog;
        private string _installingPath;
        private bool _deleteOtherProducts;

        /// <summary>
        /// Installing system
        /// </summary>
        public IInstallSystem SystemInfo
        {
            get { return _prog; }
            set { _prog = value; }
        }

        /// <summary>
        /// Installing folder
        /// </summary>
        public string InstallingPath
        {
            get { return _installingPath; }
            set { _installingPath = value; }
        }

        public string LaunchFilePath
        {
            get
            {
                // Example: install path C:\Program Files (x86)\SOLBENIA, folder "App 2.1" and exe
                // name "App" give C:\Program Files (x86)\SOLBENIA\App 2.1\App.exe.
                return Path.Combine(_installingPath, SystemInfo.RequiredInstallFolder, String.Format("{0}.exe", SystemInfo.ExeFileName));
            }
        }

        /// <summary>
        /// Value for is single or multi user installation
        /// </summary>
        public SingleMultiUserInstallation SingleMultiUser
        {
            get { return _userInstallation; }
            set { _userInstallation = value; }
        }

        public bool NeedDeleteOtherProducts
        {
            get { return _deleteOtherProducts;}
            set { _deleteOtherProducts = value;}
        }

        public string MsiLogFile
        {
            get 
            {
               // A fixed name without extension in the current log directory; msiexec writes to it
               // through the /l* switch in getSetupArguments.
               return Path.Combine(AppManager.CurrentLogDir, "msiLog");
            }
        }

        public MarinerSystemInstallation(IInstallSystem prog, BaseLib.OS.OperatingSystem os)
            : base(String.Format("{0} v. {1}", prog.Name, prog.Version), os)
        {
            SystemInfo = prog;

            // On a 64-bit OS the x86 Program Files folder is chosen; on a 32-bit OS the plain
            // Program Files folder is the only one.
            string programFilesFolder = (currentOS.Is64BitOperatingSystem)
                        ? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)
                        : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            InstallingPath = Path.Combine(programFilesFolder, "SOLBENIA");

            SingleMultiUser = SingleMultiUserInstallation.MultiUser;

            NeedDeleteOtherProducts = true;
        }

        protected override bool checkIsAlreadyInstalled()
        {
            return InstalledProduct.InstalledProduct.IsInstalled(SystemInfo.ProductCode);
        }

        protected override string getSetupArguments()
        {
            string msiSetupFolder = InstallationComponent.FindAnySetupFileInFolder(Settings.MarinerSystemSetupFileFolder);

            // ALLUSERS gets "2" for a multi-user install and an empty value otherwise, and /qn
            // runs without UI. Example: /i "<package>" ALLUSERS="2" INSTALLLOCATION="C:\Program
            // Files (x86)\SOLBENIA" /l* "<log dir>\msiLog" /qn. The package is whatever setup file
            // FindAnySetupFileInFolder picks in the MarinerSystem setup folder.
            return String.Format("/i \"{0}\" ALLUSERS=\"{1}\" INSTALLLOCATION=\"{2}\" /l* \"{3}\"  /qn", msiSetupFolder, (SingleMultiUser == SingleMultiUserInstallation.MultiUser) ? "2" : String.Empty, InstallingPath, MsiLogFile);
        }

        protected override string getSetupFile()
        {
            return "msiexec.exe";
        }

        //Uninstall all systems if it need
        public bool PrepareBeforeInstall()
        {
            // Starts true and is ANDed with each uninstall result. One failed uninstall makes the
            // whole result false, but because &= always evaluates its right side, later uninstalls
            // are still attempted.
            bool res = true;

            if (NeedDeleteOtherProducts)
            {
                // A null list means the project has no related products for this module.
                if (SystemInfo.OtherProductCodes != null)
                {
                    foreach (string code in SystemInfo.OtherProductCodes)
                        res &= InstalledProduct.InstalledProduct.UninstallProduct(code);
                }
            }
               
            // The system's own product code is uninstalled even when NeedDeleteOtherProducts is
            // false.
            res &= InstalledProduct.InstalledProduct.UninstallProduct(SystemInfo.ProductCode);

            return res;
        }

        public override string GetManualFilePath()
        {
            // SetupManager.OpenManualComponentInstallation turns this null into an exception, logs
            // it and shows the file-open error.
            return null;
        }
    }
}
