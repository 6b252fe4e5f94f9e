using System.Windows;

namespace BaseLib
{
    /// <summary>
    /// Base of the applications: sets up the application context (AppManager) before anything else runs.
    /// </summary>
    public abstract class AppBase : Application
    {
        /// <param name="appDataSubPath">Sub-path of the program's folders under the common application data.</param>
        protected AppBase(string appDataSubPath)
        {
            AppManager.AppDataSubPath = appDataSubPath;
            AppManager.CommonInfo = CreateCommonProgrammInfo();

            AppManager.WriteLog(string.Format("Start {0} {1} {2}", AppManager.CommonInfo.ProgramName,
                AppManager.CommonInfo.Module, AppManager.CommonInfo.Version));
            this.Exit += (s, e) => AppManager.WriteLog("Exit");
        }

        /// <summary>
        /// Identity of the program (AppManager.CommonInfo).
        /// </summary>
        protected abstract CommonProgrammInfo CreateCommonProgrammInfo();
    }
}
