using BaseApplicationClasses.Helpers;
using BaseApplicationClasses.ViewModels;
using BaseApplicationClasses.ViewModels.ViewModelsFactories;
using BaseLib;
using BaseLib.Project_features.Lexcises;
using DBSettings.Services;
using DBSettings.Updating.Migration;
using System.Collections.Generic;
using System.Windows;

namespace BaseApplicationClasses
{
    /// <summary>
    /// Start of the main application: reads the embedded InitializeInfo, sets the language, checks the licence
    /// (a refusal opens the start window with the reason), registers the databases, analyzes them, offers a found
    /// program update and shows the main window.
    /// </summary>
    public abstract class AppMain : AppBase
    {
        /// <summary>
        /// Sub-path of the program's folders under the common application data, where the setup leaves its parameters.
        /// </summary>
        public static readonly string APP_DATA_SUB_PATH = @"SOLBENIA\";

        public static AppMain CurrentApp { get; private set; }

        bool _dataBasesRegistered;

        protected AppMain() : base(APP_DATA_SUB_PATH)
        {
            CurrentApp = this;
            // The start window is made main before the old main window closes, so the application ends with its
            // main window only.
            ShutdownMode = ShutdownMode.OnMainWindowClose;
        }

        /// <summary>
        /// The program's main window (not shown yet).
        /// </summary>
        protected abstract MainWindowBase CreateMainWindow();

        /// <summary>
        /// Registers the program's databases (DbRegistrator) and initializes the data layer with their logical names.
        /// </summary>
        protected abstract void RegisterDataBases();

        protected virtual List<DBVersionMigration> GetProjectMigrations()
        {
            return null;
        }

        protected virtual List<CorrectionVersionMigration> GetProjectCorrectionMigrations()
        {
            return null;
        }

        protected virtual bool IsShowShortVersionNumber
        {
            get { return false; }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var initializeInfo = InitializeInfoManager.GetInitializeInfo(GetType().Assembly);
            if (initializeInfo != null)
                AppManager.InitializeInfo = initializeInfo;

            LanguageHelper.SetLanguage();

            var reason = BaseHelper.CheckAndSetData(out Lexcise info);
            if (reason != null)
            {
                AppManager.WriteLog(string.Format("Licence refused: {0}", reason));
                ViewCreator.StartView_Show(new StartViewVMFactory().Get(reason.Value, info, ShowMainWindow, IsShowShortVersionNumber), false, true);
                return;
            }

            ShowMainWindow();
        }

        /// <summary>
        /// Runs once the licence is accepted (at start, or from the start window after a licence was loaded).
        /// </summary>
        public void ShowMainWindow()
        {
            if (!_dataBasesRegistered)
            {
                DBServices.DB.GetConnectionFromDbName += ConnectionManager.GetDBConnectionString;
                DBServices.DB.GetConnectionCompactFromDbName += ConnectionManager.GetCompactConnectionString;
                RegisterDataBases();
                _dataBasesRegistered = true;
            }

            var startView = MainWindow as Views.StartView;
            var mainWindow = CreateMainWindow();
            MainWindow = mainWindow;
            if (startView != null)
                startView.Close();

            DBSettings.Module.InitializeReloadMethod(mainWindow.HideContent, mainWindow.ShowContent,
                GetProjectMigrations, GetProjectCorrectionMigrations, null);
            Analyzer.AnalyzeAll();

            // The update window shows the main window itself when the user declines the update.
            if (UpdateProgramHelper.HasUpdatesBeforeStart(out string updatesPath))
                ViewCreator.UpdateProgamView_Show(updatesPath, null, mainWindow.Show);
            else
                mainWindow.Show();
        }
    }
}
