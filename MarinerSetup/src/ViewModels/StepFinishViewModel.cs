/*
 * Runs the final wizard step in the background: it records installed programs in the report,
 * builds the result log package and saves setup parameters. The step only allows closing, and
 * afterwards offers a command to open the folder containing the log.
 */
using System.IO;
using BaseLib;
using MarinerSetup.Models;
using Microsoft.Practices.Prism.Commands;

namespace MarinerSetup.ViewModels
{
    class StepFinishViewModel : StepBackgroundWorkerViewModel
    {
        #region Props

        public DelegateCommand OpenLogDirCommand { get; private set; }

        private bool _NeedLaunchMariner;

        public override bool IsPossibleGoNext
        {
            get { return false; }
        }

        public override bool IsPossibleCancel
        {
            get { return false; }
        }

        public override bool IsPossibleClose
        {
            get { return true; }
        }

        public bool NeedLaunchMariner
        {
            get { return _NeedLaunchMariner; }
            set
            {
                _NeedLaunchMariner = value;
                RaisePropertyChanged(() => NeedLaunchMariner);
            }
        }

        private string logFile { get; set; }

        #endregion

        public StepFinishViewModel(Setup installation)
            : base(StepType.Finish, installation)
        {
            // The open-log command stays disabled until a log file path exists.
            OpenLogDirCommand = new DelegateCommand(OnOpenLogDir, () => logFile != null);
            // Launching the program is preselected by default.
            _NeedLaunchMariner = true;
        }

        protected override bool executeStepDoing()
        {
            // Записываем установленные в setup программы
            CurrentSetup.WriteSetupInfoToReport();
            
            // Получаем файл лога
            logFile = CurrentSetup.CreateResultLogPackage();
            // Needed because logFile changes outside the command; without this the button would
            // stay disabled.
            OpenLogDirCommand.RaiseCanExecuteChanged();
            
            // Сохраняем параметры установки            
            CurrentSetup.SaveSetupParameters();            

            return true;
        }

        private void OnOpenLogDir()
        {
            // Opens the directory that holds the log file rather than the file itself.
            FileManager.OpenFile(Directory.GetParent(logFile).FullName);
        }

        protected override void abort()
        {
            // nothing
        }
    }
}
