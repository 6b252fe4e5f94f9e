/*
 * View model for a database connection-settings window. The constructor starts a background worker
 * that loads every available server instance through SQLServerManager, and Filter then narrows
 * that list into AvailableServerList. The Connect command validates ConnectionSettings and starts
 * an asynchronous connection test, and the model reports back through OnConnectionTestSuccessfull
 * or OnConnectionTestFailed. A successful test, or confirmed valid changes when the window closes,
 * saves the settings and runs the database-changed callback, possibly deferred through
 * CheckAsyncADEActions. The window must route Closing and Closed to Window_Closing and
 * Window_Closed, which decide whether to save, analyze databases or reset the database state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using BaseLib;
using DBSettings.Models;
using DBSettings.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using UIMessager.Forms;

namespace DBSettings.ViewModels
{
    using DBSettings.Properties;

    
    class ConnectionSettingsViewModel : NotificationObject
    {
        #region Members

        /// <summary>
        /// Filtered list exposed to the view; replaced as a whole on each Filter call, never edited
        /// in place.
        /// </summary>
        private List<AvailableServerInstance> _AvailableServerList;
        /// <summary>
        /// Unfiltered result of the background worker; a null result is stored as an empty list.
        /// </summary>
        private List<AvailableServerInstance> _AvailableServerInstanceList;
        private bool _SearchByInstanceName;
        /// <summary>
        /// Set true by SaveConnection and false by SaveConnectionByExit; Window_Closed skips a
        /// fresh connection test only when it is true.
        /// </summary>
        private bool _ConnectionWasSaved;
        private bool _closeView;
        private bool _IsGettingServerList;
        private bool _IsTestingConnection;

        private System.ComponentModel.BackgroundWorker _BackgroundWorker_GetServerList;

        private Action OnDataBaseChangedMethod;
        /// <summary>
        /// When null or returning true, the passed continuation runs immediately; on false it is
        /// not run here and is left with the delegate.
        /// </summary>
        private Func<Action, bool> CheckAsyncADEActions;
        private Func<bool> UploadingOrDownloadingIsRunning;

        #endregion

        #region Commands

        public DelegateCommand ConnectCommand { get; private set; }
        public DelegateCommand TestPingCommand { get; private set; }
        public DelegateCommand OpenLogDirCommand { get; private set; }

        #endregion

        #region Properties

        public ConnectionSettingsModel ConnectionSettings { get; private set; }
        public ComputerInfoViewModel ComputerInfo { get; private set; }

        public List<AvailableServerInstance> AvailableServerList
        {
            get
            {
                return _AvailableServerList;
            }
            private set
            {
                _AvailableServerList = value;
                RaisePropertyChanged(() => this.AvailableServerList);
            }
        }


        /// <summary>
        /// Each change re-runs Filter, so the bound server list switches between matching instances
        /// and the full list.
        /// </summary>
        public bool SearchByInstanceName
        {
            get { return _SearchByInstanceName; }

            set
            {
                _SearchByInstanceName = value;
                RaisePropertyChanged(() => this.SearchByInstanceName);

                OnSwithSearchByInstanceName();
            }
        }

        public bool CloseView
        {
            get { return _closeView; }
            set
            {
                _closeView = value;
                RaisePropertyChanged(() => this.CloseView);
            }
        }

        public bool IsGettingServerList 
        {
            get { return _IsGettingServerList; }
            set
            {
                _IsGettingServerList = value;
                RaisePropertyChanged(() => this.IsGettingServerList);
            }
        }

        public bool IsTestingConnection
        {
            get { return _IsTestingConnection; }
            set
            {
                _IsTestingConnection = value;
                RaisePropertyChanged(() => this.IsTestingConnection);
            }
        }

        public string HintForServerSelection 
        { 
            // Refreshed by OnChangedInstanceName, because the text embeds the instance name.
            get{ return ConnectionSettings != null ? string.Format(Properties.Resources.txtHintForServerSelection, ConnectionSettings.InstanceName) : null; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The worker starts at once, so the server list is loading while the window is first
        /// shown.
        /// </summary>
        public ConnectionSettingsViewModel(Action onDataBaseChanged, Func<bool> uploadingOrDownloadingIsRunning, Func<Action, bool> onCheckAsyncADEActions)
        {
            InitializeVM(onDataBaseChanged, uploadingOrDownloadingIsRunning, onCheckAsyncADEActions);
        
            _BackgroundWorker_GetServerList.RunWorkerAsync();
        }

        #endregion

        #region Initialization

        private void InitializeVM(Action onDataBaseChanged, Func<bool> uploadingOrDownloadingIsRunning, Func<Action, bool> onCheckAsyncADEActions)
        {
            OnDataBaseChangedMethod = onDataBaseChanged;
            CheckAsyncADEActions = onCheckAsyncADEActions;
            UploadingOrDownloadingIsRunning = uploadingOrDownloadingIsRunning;

            // Assigned through the field so the property setter's Filter call cannot run before
            // the worker has produced any list.
            _SearchByInstanceName = true;

            _BackgroundWorker_GetServerList = new BackgroundWorker();
            // Required for CancelAsync in Window_Closing; BackgroundWorker throws
            // InvalidOperationException on CancelAsync without it.
            _BackgroundWorker_GetServerList.WorkerSupportsCancellation = true;
            _BackgroundWorker_GetServerList.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            _BackgroundWorker_GetServerList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);

            ConnectCommand = new DelegateCommand(OnConnectCommand);
            TestPingCommand = new DelegateCommand(OnTestPingCommand);
            OpenLogDirCommand = new DelegateCommand(OnOpenLogDir);

            ComputerInfo = new ComputerInfoViewModel();

            // The model calls back into this class on instance-name edits and when its
            // asynchronous test ends.
            ConnectionSettings = new ConnectionSettingsModel(OnChangedInstanceName, OnConnectionTestSuccessfull, OnConnectionTestFailed);
        }

        private void OnChangedInstanceName()
        {
            Filter();

            RaisePropertyChanged(() => this.HintForServerSelection);
        }

        private void OnSwithSearchByInstanceName()
        {
            Filter();
        }

        private void OnDataBaseChanged()
        {
            if (OnDataBaseChangedMethod != null) 
                OnDataBaseChangedMethod();
        }

        #endregion

        #region Методы обработки команд

        /// <summary>
        /// Invalid settings only show an error; no test starts and IsTestingConnection stays false.
        /// </summary>
        private void OnConnectCommand()
        {
            if (ConnectionSettings.IsValid())
            {
                this.IsTestingConnection = true;
                ConnectionSettings.TestConnection_Async();
            }
            else
                UIMessager.Services.Message.MsgError.Show(UIMessager.Properties.Resources.mErIncorrectInputDate);
        }

        private void OnConnectionTestSuccessfull()
        {
            this.IsTestingConnection = false;

            // Shown before the continuation is handed over; onConnectionTestSuccessfull closes it
            // on whichever path runs it.
            var progressForm = new ProgressForm();
            progressForm.Show();

            if (
                CheckAsyncADEActions == null ||
                CheckAsyncADEActions(() => { onConnectionTestSuccessfull(progressForm); }))
            {
                onConnectionTestSuccessfull(progressForm);
            }
        }

        private void onConnectionTestSuccessfull(ProgressForm progressForm)
        {
            SaveConnection();
            OnDataBaseChanged();

            progressForm.Close();
        }

        /// <summary>
        /// CloseView is set last, after the information message box has been shown.
        /// </summary>
        private void SaveConnection()
        {
            ConnectionSettings.Save();
            Module.HideContentOnMainWindow(false, false);

            _ConnectionWasSaved = true;

            UIMessager.Services.Message.MsgInformation.Show(Properties.Resources.mGoodConnectionSettings);

            CloseView = true;
        }

        private void OnConnectionTestFailed()
        {
            this.IsTestingConnection = false;

            UIMessager.Services.Message.MsgError.Show(Properties.Resources.erBadConnection);
        }

        /// <summary>
        /// PingRemoteServer returns a bool directly, so the command waits for it before showing
        /// either message.
        /// </summary>
        private void OnTestPingCommand()
        {
            bool answer = NetworkManager.PingRemoteServer(ConnectionSettings.ServerName);

            if(answer)
                UIMessager.Services.Message.MsgInformation.Show(string.Format(Resources.mPingServerOk, ConnectionSettings.ServerName));
            else
                UIMessager.Services.Message.MsgError.Show(string.Format(Resources.erPingServer, ConnectionSettings.ServerName));
        }

        private void OnOpenLogDir()
        {
           AppManager.OpenLogDir();
        }

        /// <summary>
        /// A running server search or connection test is stopped, and in either case the close goes
        /// on without asking to save. Otherwise changed settings trigger a save prompt; answering
        /// No closes without saving, while invalid settings cancel the close so they can be
        /// corrected.
        /// </summary>
        public void Window_Closing(object sender, CancelEventArgs e)
        {
            var cancellingBackgroundWorker = false;

            if(_BackgroundWorker_GetServerList.IsBusy)
            {
                _BackgroundWorker_GetServerList.CancelAsync();

                cancellingBackgroundWorker = true;
            }


            if (!ConnectionSettings.TestConnection_Abort() && !cancellingBackgroundWorker)
            {
                if (ConnectionSettings.WasChanged())
                {
                    if (UIMessager.Services.Message.MsgConfirm.Show(UIMessager.Properties.Resources.mDoSaving) == MessageBoxResult.Yes)
                    {
                        if (ConnectionSettings.IsValid())
                        {
                            var progressForm = new ProgressForm();
                            progressForm.Show();

                            if (
                                CheckAsyncADEActions == null ||
                                CheckAsyncADEActions(() => { doByExit(progressForm); }))
                            {
                                doByExit(progressForm);
                            }
                        }
                        else
                        {
                            UIMessager.Services.Message.MsgError.Show(UIMessager.Properties.Resources.mErIncorrectInputDate);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void doByExit(ProgressForm progressForm)
        {
            SaveConnectionByExit();
            OnDataBaseChanged();

            progressForm.Close();
        }

        /// <summary>
        /// Unlike SaveConnection it shows no message and does not set CloseView; the flag goes
        /// false, so Window_Closed must test the connection again before analyzing.
        /// </summary>
        private void SaveConnectionByExit()
        {
            ConnectionSettings.Save();
            _ConnectionWasSaved = false;
            Module.HideContentOnMainWindow(false, false);
        }

        public void Window_Closed(object sender, EventArgs e)
        {
            // Short-circuits: a connection saved by the Connect flow skips
            // SQLServerManager.TestConnection.
            if (_ConnectionWasSaved || SQLServerManager.TestConnection())
            { 
                Analyzer.AnalyzeDBs(OnDataBaseChanged, UploadingOrDownloadingIsRunning, CheckAsyncADEActions);
            }
            else
                Analyzer.DBUpdaterInfo.ResetDBStateInfo();
        }

        #endregion

        #region BackgroundWorker

        /// <summary>
        /// Runs on the worker thread, so IsGettingServerList raises PropertyChanged from that
        /// thread.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IsGettingServerList = true;

            var aAvailableServerList = SQLServerManager.GetAllAvailableServerInstanceList();

            // Cancellation is checked only after the fetch returns; the fetch itself runs to the
            // end.
            if (_BackgroundWorker_GetServerList.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            e.Result = aAvailableServerList;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run leaves the list and IsGettingServerList untouched, since the window
            // is closing.
            if (!e.Cancelled)
            {
                // The worker result is expected to be an ObservableCollection; a null result
                // becomes an empty list.
                var aAvailableServerList = (System.Collections.ObjectModel.ObservableCollection<AvailableServerInstance>)e.Result;
                _AvailableServerInstanceList = aAvailableServerList == null ? new List<AvailableServerInstance>() : aAvailableServerList.ToList();

                // BackgroundWorker is no longer busy here, so this Filter call is not skipped.
                Filter();

                IsGettingServerList = false;
            }
        }

        #endregion

        #region Methods

        void Filter()
        {
            // Calls made while loading are dropped; the completion handler filters once the list
            // is ready.
            if (_BackgroundWorker_GetServerList.IsBusy) return;

            AvailableServerList = GetAvailableServers();
        }

        /// <summary>
        /// Example: with the search on and InstanceName "SQLEXPRESS", only instances named
        /// "sqlexpress" in any letter case remain, with no de-duplication. With the search off or a
        /// blank name, all instances are returned after removing those AvailableServerComparer
        /// treats as equal.
        /// </summary>
        protected List<AvailableServerInstance> GetAvailableServers()
        {
            if (!SearchByInstanceName ||
                  string.IsNullOrWhiteSpace(ConnectionSettings.InstanceName))
                return _AvailableServerInstanceList.Distinct(new AvailableServerComparer()).ToList();
            else
                return _AvailableServerInstanceList.Where(i => string.Compare(i.InstanceName, ConnectionSettings.InstanceName, true) == 0).ToList();
        }
        #endregion


    }
}
