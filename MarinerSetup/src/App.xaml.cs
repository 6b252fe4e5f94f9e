using BaseLib;
using MarinerSetup.Models;
using MarinerSetup.Properties;
using MarinerSetup.ViewModels;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Shell;
using System.Windows.Threading;

namespace MarinerSetup
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : AppBase
    {
        public App()
            : base(@"SOLBENIA\Installations\")
        {
            //Startup event for initalizing root window
            this.Startup += new StartupEventHandler(App_Startup);
            //Setting exception handler for all not handled exceptions
            this.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(Application_DispatcherUnhandledException);
            //Application exit for deleting any files
            this.Exit += new ExitEventHandler(App_Exit);
        }

        protected override CommonProgrammInfo CreateCommonProgrammInfo()
        {
            return new CommonProgrammInfo
            {
                Module = CommonProgrammInfo.TypeModule.Independent_AdministrationPersonalPC,
                Version = new ProgramVersion(1, 0, 5)
            };
        }

        /// <summary>
        /// Selecting initial window, and initializing by programm arguments
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void App_Startup(object sender, StartupEventArgs e)
        {
            var session = SetupSessionManager.ProcessArgs(e.Args);

            // Without a stored session or language the wizard starts fresh with language
            // selection; otherwise it is resuming after a reboot.
            if (session == null || session.LaguageValue == null)
                ViewCreator.LanguageSelectionView_Show();
            else
            {
                // The autorun shortcut has served its purpose once the resumed setup starts, so it
                // is removed before anything else.
                new AutoRunHelper().DeleteShortcutFromAutoRun();

                LanguageHelper.SetLanguage(session.LaguageValue.Value);

                ViewCreator.MainWindowView_ShowAndSetMain(session);
            }
        }

        //On every unhandled exception - try to save log and finish the setup with error. If the main window is not the setup window - shuting down
        void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            //Trying to write the exception to log file.
            try
            {
                AppManager.WriteLog(e.Exception, "UNHANDLED EXCEPTION");
            }
            catch
            { }
           
            // Marking the exception handled keeps the process alive so the setup view model can
            // show its error finish.
            e.Handled = true;

            if (App.Current.MainWindow.DataContext != null && App.Current.MainWindow.DataContext is SetupViewModel)
            {
                (App.Current.MainWindow.DataContext as SetupViewModel).FinishBecauseOfError();
            }
            else
                this.Shutdown();
        }

        //Deleting setup files
        private void App_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                string origCleanupName = Path.Combine(Settings.SetupActionsFolder, Settings.CleanNameExe);
                string localCleanupName = Path.Combine(System.IO.Path.GetTempPath(), Settings.CleanNameExe);

                // The cleaner is copied to the temp folder and run from there, so it can delete
                // the setup folder it came from.
                File.Copy(origCleanupName, localCleanupName, true);

                Process p = new Process();

                p.StartInfo = new ProcessStartInfo(localCleanupName);

                string arg = Settings.MainSetupFolderPath;

                p.StartInfo.Arguments = arg;

                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                // Started without waiting; any failure here is swallowed because the app is
                // already exiting.
                p.Start();
            }
            catch { }
        }
    }
}
