/*
 * Holds the state of one setup run and drives it through SetupManager. InitializeMarinerSystem
 * loads the product info and current OS. CompileInstallationRequiredComponets builds the
 * prerequisite list for the chosen type, CheckRequiredComponentsForInstalled marks which items
 * still need installing, and InstallAdditionalComponents and InstallMariner do the installing. A
 * failing step sets Result to Error. Regime and Type are kept consistent by their setters, and
 * every change raises a property notification so bound views refresh. Afterwards the report, log
 * package and saved parameters are all built from this same state.
 */
namespace MarinerSetup.Models {
    using BaseLib;
    using BaseLib.OS;
    using BaseLib.Project_features;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal class Setup : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        RegimeType _Regime;
        SetupType _Type;
        MarinerSetup.Models.Installations.MarinerSystemInstallation _MarinerSystem;
        /// <summary>
        /// Null until CheckRequiredComponentsForInstalled runs; after that it holds the value
        /// SetupManager returned for the compiled list.
        /// </summary>
        bool? _IsRequiredAdditionalComponentsInstalling;
        SetupResult _Result;

        public RegimeType Regime
        {
            get { return this._Regime; }
            // Choosing ForSingleUser forces Type to Server. The Regime notification is raised
            // before Type changes, so listeners see the new regime first.
            set
            {
                this._Regime = value;
                this.RaisePropertyChanged(() => this.Regime);

                if (this.Regime == RegimeType.ForSingleUser)
                    this.Type = SetupType.Server;
            }
        }

        public SetupType Type
        {
            get { return this._Type; }
            // A client install cannot be single-user, so choosing Client under ForSingleUser
            // switches Regime to ForMultiUsers. The setters cannot loop: Regime only touches Type
            // when set to ForSingleUser, and Type only touches Regime when set to Client.
            set
            {
                this._Type = value;
                this.RaisePropertyChanged(() => this.Type);

                if (this._Type == SetupType.Client
                    && this.Regime == RegimeType.ForSingleUser)
                    this.Regime = RegimeType.ForMultiUsers;
            }
        }

        public BaseLib.OS.OperatingSystem CurrentOS { get; private set; }

        public MarinerSetup.Models.Installations.MarinerSystemInstallation MarinerSystem
        {
            get { return this._MarinerSystem; }
            private set
            {
                this._MarinerSystem = value;
                this.RaisePropertyChanged(() => this.MarinerSystem);
            }
        }

        public List<MarinerSetup.Models.Installations.InstallationComponent> RequiredComponentList { get; private set; }

        /// <summary>
        /// Rebuilt as a new list on every read, holding only components whose State is
        /// NotYetInstalled. It is null while RequiredComponentList has not been compiled.
        /// </summary>
        public List<MarinerSetup.Models.Installations.InstallationComponent> RequiredInstallComponentList
        {
            get { return this.RequiredComponentList != null ? this.RequiredComponentList.Where(i => i.State == Installations.ComponetState.NotYetInstalled).ToList() : null; }
        }

        public bool? IsRequiredAdditionalComponentsInstalling
        {
            get { return this._IsRequiredAdditionalComponentsInstalling; }
            private set
            {
                this._IsRequiredAdditionalComponentsInstalling = value;
                this.RaisePropertyChanged(() => this.IsRequiredAdditionalComponentsInstalling);
            }
        }

        public SetupResult Result
        {
            get { return this._Result; }
            set
            {
                this._Result = value;
                this.RaisePropertyChanged(() => this.Result);
            }
        }



        #region Methods

        /// <summary>
        /// Returns false with Result set to Error when no system info is available, leaving
        /// CurrentOS and MarinerSystem untouched. Otherwise it fills both and logs a start banner;
        /// the session only adds its language, regime and type to that banner.
        /// </summary>
        public bool InitializeMarinerSystem(SetupSession session = null)
        {
            MarinerSystem systemInfo = MarinerLoader.GetMarinerSystemInfo();
            if (systemInfo == null)
            {
                this.Result = SetupResult.Error;
                return false;
            }

            this.InitializeCurrentOS();
            this.MarinerSystem = new MarinerSetup.Models.Installations.MarinerSystemInstallation(systemInfo, this.CurrentOS);

            string s = "=========================================================================================";
            // The rule string fills {0} above and below the middle line. Without a session, {2}
            // receives null, which string.Format writes as empty, so the middle line ends at "is
            // starting".
            AppManager.WriteLog(string.Format("\n{0}\n========= Master installation of {1} is starting{2}\n{0}"
                , s, this.MarinerSystem.Caption
                , session != null ? string.Format(" with arguments: {0}, {1}, {2}", session.LaguageValue, session.Regime, session.Type) : null)
                );

            return true;
        }

        /// <summary>
        /// Reports whether SetupManager returned an OS; CurrentOS is overwritten either way.
        /// </summary>
        public bool InitializeCurrentOS()
        {
            this.CurrentOS = SetupManager.GetCurrentOS();
            bool b = (this.CurrentOS != null);

            return b;
        }

        /// <summary>
        /// Вычисляет необходимые для установки компоненты
        /// Server - все
        /// Client - только .NET Framework 4
        /// </summary>
        public void CompileInstallationRequiredComponets()
        {
            // Any type other than Server, Client included, gets only the .NET Framework 4 entry.
            // The list is rebuilt from scratch on each call, so earlier states and results are
            // dropped.
            switch (this.Type)
            {
                case MarinerSetup.Models.SetupType.Server:
                    this.CompileServerInstallationRequiredComponets();
                    break;
                case MarinerSetup.Models.SetupType.Client:
                default:   // default only .NET Framework 4
                    this.CompileDefaultInstallationRequiredComponets();
                    break;
            }

            this.RaisePropertyChanged(() => this.RequiredComponentList);
        }

        private void CompileDefaultInstallationRequiredComponets()       // only .NET Framework 4
        {
            this.RequiredComponentList = new List<Installations.InstallationComponent>();
            Installations.FW4Installation fw4 = new MarinerSetup.Models.Installations.FW4Installation();
            this.RequiredComponentList.Add(fw4);
        }

        /// <summary>
        /// Starts from the default list, so .NET Framework 4 comes first. It then appends Windows
        /// Installer, .NET Framework 3.5, PowerShell and the SQL Server instance, each constructed
        /// with CurrentOS as it stands at this call.
        /// </summary>
        private void CompileServerInstallationRequiredComponets()
        {
            // Framework 4
            this.CompileDefaultInstallationRequiredComponets();

            // Windows Installer
            Installations.WInstallerInstallation wi = new Installations.WInstallerInstallation(this.CurrentOS);
            this.RequiredComponentList.Add(wi);

            // Framework 3.5
            Installations.FW3_5Installation fw3_5 = new MarinerSetup.Models.Installations.FW3_5Installation(this.CurrentOS);
            this.RequiredComponentList.Add(fw3_5);

            // Windows Power Shell
            Installations.PowerShellInstallation ps = new MarinerSetup.Models.Installations.PowerShellInstallation(this.CurrentOS);
            this.RequiredComponentList.Add(ps);

            // Sql Server
            Installations.SqlInstanceInstallation sqlInstance = new MarinerSetup.Models.Installations.SqlInstanceInstallation(this.CurrentOS);
            this.RequiredComponentList.Add(sqlInstance);
        }

        /// <summary>
        /// Needs a compiled RequiredComponentList. It returns the negation of the flag SetupManager
        /// reports, and raises a change for RequiredInstallComponentList because that filtered list
        /// depends on each component's State.
        /// </summary>
        public bool CheckRequiredComponentsForInstalled()
        {
            this.IsRequiredAdditionalComponentsInstalling = SetupManager.CheckComponentForInstalled(this.RequiredComponentList);
            this.RaisePropertyChanged(() => this.RequiredInstallComponentList);

            return !this.IsRequiredAdditionalComponentsInstalling.Value;
        }

        /// <summary>
        /// Works only on components still NotYetInstalled and passes this Setup to SetupManager.
        /// Success leaves Result as it was.
        /// </summary>
        public bool InstallAdditionalComponents()
        {
            bool b = SetupManager.InstallComponents(this.RequiredInstallComponentList, this);
            if (!b)
                this.Result = SetupResult.Error;

            return b;
        }

        /// <summary>
        /// Result becomes Error on failure and is left unchanged on success.
        /// </summary>
        public bool InstallMariner()
        {
            bool b = SetupManager.InstallMariner(this.MarinerSystem);
            if (!b)
                this.Result = SetupResult.Error;

            return b;
        }

        /// <summary>
        /// Write setup report to the application log
        /// </summary>
        public void WriteSetupInfoToReport()
        {
            string report = this.generateReport();
            AppManager.WriteLog(report);
        }

        /// <summary>
        /// Builds the text in stages: the result, the system caption, and the OS with its bitness.
        /// It stops there if no system is loaded. A ClientOnly system gets a mode note in place of
        /// regime and type. Each component line is tab-indented caption and state, plus "--&gt;
        /// result" only when an install was attempted; an AlreadyInstalled component with result
        /// None ends in a bare tab.
        /// </summary>
        private string generateReport()
        {
            string s = string.Format("\nSETUP COMPLETED WITH RESULT: {0}", this.Result);
            s += string.Format("\n\tInstallation mariner system: {0}"
                , this.MarinerSystem != null ? this.MarinerSystem.Caption : "NA");
            s += string.Format("\n\tCurrent operation system: {0}"
                , this.CurrentOS != null ? this.CurrentOS.ToString() : "NA");
            if (this.CurrentOS != null)
                s += string.Format(" [{0}]", this.CurrentOS.Is64BitOperatingSystem ? "x64" : "x86");

            if (this.MarinerSystem == null)
                return s;

            if (this.MarinerSystem.SystemInfo.IsSetupMode_ClientOnly)
                s += " (Setup Mode = ClientOnly)";
            else
            {
                s += string.Format("\n\tSetup regime:\t{0}", this.Regime);
                s += string.Format("\n\tSetup type:\t{0}", this.Type);
            }

            if (this.RequiredComponentList != null)
            {
                s += "\nAdditional components";

                foreach (Installations.InstallationComponent component in this.RequiredComponentList)
                {
                    s += string.Format("\n\t{0}: {1}\t{2}"
                        , component.Caption, component.State
                        , component.InstallResult != Installations.InstallationResult.None ? string.Format("--> {0}", component.InstallResult) : string.Empty
                        );
                }
            }

            if (this.MarinerSystem != null)
            {
                s += "\n\nMariner system installation";
                // The install path is appended only after a successful install, giving for example
                // "--> SuccessfullyInstalled to <path>".
                s += string.Format("\n\t{0}:\t{1}\t{2}{3}"
                    , this.MarinerSystem.Caption, this.MarinerSystem.State
                    , this.MarinerSystem.InstallResult != Installations.InstallationResult.None ? string.Format("--> {0}", this.MarinerSystem.InstallResult) : string.Empty
                    , this.MarinerSystem.InstallResult == Installations.InstallationResult.SuccessfullyInstalled ? string.Format(" to {0}", this.MarinerSystem.InstallingPath) : string.Empty
                    );
            }

            return s;
        }

        /// <summary>
        /// Puts the application log first, then adds the SQL setup log and the MSI log, each only
        /// when that install was attempted and not canceled. The array goes to SetupManager, whose
        /// return value is returned.
        /// </summary>
        public string CreateResultLogPackage()
        {
            List<string> logFiles = new List<string>();

            logFiles.Add(AppManager.CurrentLogFilePath);

            if (this.RequiredComponentList != null)
            {
                // SingleOrDefault expects at most one matching SQL component. The server list adds
                // exactly one, and client lists have none, which yields null.
                Installations.SqlInstanceInstallation si = this.RequiredComponentList
                    .Where(i => i is Installations.SqlInstanceInstallation)
                    .Where(i => i.InstallResult != Installations.InstallationResult.None
                        && i.InstallResult != Installations.InstallationResult.CanceledByUser)
                    .SingleOrDefault() as Installations.SqlInstanceInstallation;

                if (si != null)
                    logFiles.Add(si.SqlInstallationLogFile);
            }

            // Without a loaded system there is no MSI log; otherwise it is included only when an
            // install was attempted and not canceled.
            if (this.MarinerSystem != null
                && this.MarinerSystem.InstallResult != Installations.InstallationResult.None
                && this.MarinerSystem.InstallResult != Installations.InstallationResult.CanceledByUser)
                logFiles.Add(this.MarinerSystem.MsiLogFile);

            return SetupManager.CreateLogPackage(logFiles.ToArray());
        }


        /// <summary>
        /// Saves the current language as an integer ID, in a folder named by the project's full
        /// name under the common application data path, keyed by module and version. It returns
        /// SetupParametersManager's result.
        /// </summary>
        public bool SaveSetupParameters()
        {
            // Without a loaded system there is no program to leave the parameters for.
            if (this.MarinerSystem == null)
                return false;

            BaseLib.Project_features.SetupParameters parameters = new SetupParameters();
            parameters.SetupLanguageID = (int)LanguageHelper.GetCurrentLanguage();
            MarinerSystem project = this.MarinerSystem.SystemInfo as MarinerSystem;

            bool b = BaseLib.Project_features.SetupParametersManager.SaveSetupParameters(parameters, Path.Combine(Settings.CommonAppDataFolderPath,project.ProjectFullName), project.Module, project.Version);

            return b;
        }
        #endregion
    }
}
