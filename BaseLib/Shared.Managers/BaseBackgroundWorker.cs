using System;
using System.ComponentModel;
using BaseLib;

namespace Shared.Managers
{
    /// <summary>
    /// Runs a long operation on a background thread and then calls back on the thread that started it (the UI thread):
    /// onSuccess when the operation returned true, onFailure when it returned false, failed or was cancelled.
    /// </summary>
    public class BaseBackgroundWorker
    {
        private readonly Func<DoWorkEventArgs, bool> _work;
        private readonly Action _onSuccess;
        private readonly Action _onFailure;
        private BackgroundWorker _worker;

        public BaseBackgroundWorker(Func<DoWorkEventArgs, bool> work, Action onSuccess, Action onFailure)
        {
            _work = work;
            _onSuccess = onSuccess;
            _onFailure = onFailure;
        }

        public bool IsBusy
        {
            get { return _worker != null && _worker.IsBusy; }
        }

        /// <summary>
        /// Starts the operation; does nothing while it still runs.
        /// </summary>
        public void RunLongOperation_Async()
        {
            if (IsBusy)
            {
                AppManager.WriteLog("The long operation is running already");
                return;
            }

            _worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            _worker.DoWork += (s, e) => e.Result = _work(e);
            _worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            _worker.RunWorkerAsync();
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                AppManager.WriteLog(e.Error, "The long operation failed");

            var ok = e.Error == null && !e.Cancelled && e.Result is bool && (bool)e.Result;
            var callback = ok ? _onSuccess : _onFailure;
            if (callback != null)
                callback();
        }

        /// <summary>
        /// Whether a cancel was asked for (the operation checks it between its steps).
        /// </summary>
        public bool CancellationPending()
        {
            return _worker != null && _worker.CancellationPending;
        }

        /// <summary>
        /// Asks the running operation to stop. False when nothing runs.
        /// </summary>
        public bool Abort()
        {
            if (!IsBusy)
                return false;
            _worker.CancelAsync();
            return true;
        }
    }
}
