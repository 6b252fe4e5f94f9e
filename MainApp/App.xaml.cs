using BaseApplicationClasses;
using BaseLib;
using DBSettings.Services;

namespace MainApp
{
    /// <summary>
    /// The main application. Its name is the folder that the setup gives the Client project (ProjectFullName), so that
    /// the program finds the setup's parameters and its licence under the common application data.
    /// </summary>
    public partial class App : AppMain
    {
        protected override CommonProgrammInfo CreateCommonProgrammInfo()
        {
            var info = new CommonProgrammInfo
            {
                Module = CommonProgrammInfo.TypeModule.Ship,
                Version = new ProgramVersion(typeof(App).Assembly.GetName().Version.ToString()),
                ProgramName = CommonProgrammInfo.ProjectName.Client.ToString(),
                ProgramNameForUpdating = CommonProgrammInfo.ProjectName.Client.ToString(),
                DeveloperCompanyName = "SOLBENIA"
            };
            info.Projects.Add(CommonProgrammInfo.ProjectName.Client);
            return info;
        }

        protected override MainWindowBase CreateMainWindow()
        {
            return new MainWindow();
        }

        protected override void RegisterDataBases()
        {
            DBServices.Module.Initialize(DbRegistrator.RegisterMainDB(DBServices.DBType.ShipManager.ToString()),
                DbRegistrator.RegisterDB(DBServices.DBType.ExportImportInfo.ToString()));
        }
    }
}
