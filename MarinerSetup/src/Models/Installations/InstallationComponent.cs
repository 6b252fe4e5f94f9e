using System;
using System.IO;
using System.Linq;
using BaseLib;

namespace MarinerSetup.Models.Installations
{
    /// <summary>
    /// One program that the setup checks for and installs: the setup file and its arguments come
    /// from the derived class, the run goes through Installer.
    /// </summary>
    abstract class InstallationComponent : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        ComponetState _State;
        InstallationResult _InstallResult;

        public string Caption { get; private set; }

        public ComponetState State
        {
            get { return this._State; }
            private set
            {
                this._State = value;
                this.RaisePropertyChanged(() => this.State);
            }
        }

        public InstallationResult InstallResult
        {
            get { return this._InstallResult; }
            private set
            {
                this._InstallResult = value;
                this.RaisePropertyChanged(() => this.InstallResult);
            }
        }

        protected InstallationComponent(string caption)
        {
            Caption = caption;
        }

        /// <summary>
        /// Sets State from the derived check and returns true when the component is installed.
        /// </summary>
        public bool CheckIsAlreadyInstalled()
        {
            bool installed = checkIsAlreadyInstalled();
            State = installed ? ComponetState.AlreadyInstalled : ComponetState.NotYetInstalled;
            return installed;
        }

        /// <summary>
        /// Runs the setup file and maps its exit code: 0 success, 3010/1641 reboot required,
        /// 1602 canceled by the user, anything else failed. True only on success.
        /// </summary>
        public virtual bool Install()
        {
            InstallResult = InstallationResult.Installing;

            using (Installer installer = new Installer())
            {
                try
                {
                    installer.Install(getSetupArguments(), getSetupFile());
                }
                catch
                {
                    InstallResult = InstallationResult.FailedInstalled;
                    throw;
                }

                AppManager.WriteLog(String.Format("Installation {0} exited with code {1}.", Caption, installer.ExitCode));

                switch (installer.ExitCode)
                {
                    case 0:
                        InstallResult = InstallationResult.SuccessfullyInstalled;
                        State = ComponetState.AlreadyInstalled;
                        break;
                    case 3010:
                    case 1641:
                        InstallResult = InstallationResult.RebootRequired;
                        break;
                    case 1602:
                        InstallResult = InstallationResult.CanceledByUser;
                        break;
                    default:
                        InstallResult = InstallationResult.FailedInstalled;
                        break;
                }
            }

            return InstallResult == InstallationResult.SuccessfullyInstalled;
        }

        /// <summary>
        /// The first .exe, .msi or .msu in the folder (null when there is none).
        /// </summary>
        public static string FindAnySetupFileInFolder(string folder)
        {
            return Directory.EnumerateFiles(folder)
                .Where(f => new[] { ".exe", ".msi", ".msu" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .FirstOrDefault();
        }

        protected abstract bool checkIsAlreadyInstalled();

        protected abstract string getSetupArguments();

        protected abstract string getSetupFile();

        public abstract string GetManualFilePath();
    }

    /// <summary>
    /// A component whose check or setup file depends on the operating system.
    /// </summary>
    abstract class InstallationComponentOSDependence : InstallationComponent
    {
        protected BaseLib.OS.OperatingSystem currentOS;

        protected InstallationComponentOSDependence(string caption, BaseLib.OS.OperatingSystem os)
            : base(caption)
        {
            currentOS = os;
        }
    }
}
