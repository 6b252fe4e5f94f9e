using System;
using System.ComponentModel;
using System.Threading.Tasks;
using BaseLib;
using MarinerSetup.Models;

namespace MarinerSetup.ViewModels
{
    /// <summary>
    /// What a background step does once its work has succeeded.
    /// </summary>
    enum ActionAfterStepFinish
    {
        stay,
        GoNext
    }

    /// <summary>
    /// A step whose work runs on a BackgroundWorker while IsWaiting is true. The works of the steps
    /// run one after another in the order they were started, so a step started at once after
    /// another (the resume after a reboot) finds the other's results.
    /// </summary>
    abstract class StepBackgroundWorkerViewModel : StepViewModel
    {
        private static Task lastWork = Task.FromResult(true);

        private BackgroundWorker worker;
        private Action afterAbort;

        /// <summary>
        /// Raised when the work has succeeded and ActionAfterFinish is GoNext.
        /// </summary>
        public event Action GoNextStep;

        protected virtual ActionAfterStepFinish ActionAfterFinish
        {
            get { return ActionAfterStepFinish.stay; }
        }

        protected StepBackgroundWorkerViewModel(StepType type, Setup installation)
            : base(type, installation)
        {
        }

        public void ExecuteStart()
        {
            IsWaiting = true;

            var previousWork = lastWork;
            var thisWork = new TaskCompletionSource<bool>();
            lastWork = thisWork.Task;

            worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.DoWork += (s, e) =>
            {
                try
                {
                    previousWork.Wait();
                    e.Result = executeStepDoing();
                }
                finally
                {
                    thisWork.SetResult(true);
                }
            };
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Asks the work to stop; afterAbort runs when it has ended instead of the usual move.
        /// </summary>
        public void AbortStepExecute(Action afterAbort)
        {
            this.afterAbort = afterAbort;
            abort();
            if (worker != null)
                worker.CancelAsync();
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsWaiting = false;

            bool success = e.Error == null && (bool)e.Result;
            if (e.Error != null)
            {
                AppManager.WriteLog(e.Error, String.Format("Step {0} failed!", Type));
                CurrentSetup.Result = SetupResult.Error;
            }

            if (afterAbort != null)
            {
                var action = afterAbort;
                afterAbort = null;
                action();
            }
            else if (success && ActionAfterFinish == ActionAfterStepFinish.GoNext && GoNextStep != null)
                GoNextStep();
        }

        /// <summary>
        /// The step's work, run on the worker thread; true on success.
        /// </summary>
        protected abstract bool executeStepDoing();

        protected abstract void abort();
    }
}
