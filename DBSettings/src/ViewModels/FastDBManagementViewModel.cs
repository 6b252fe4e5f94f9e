/*
 * Drives a dialog that offers quick fixes for the managed databases: creating missing ones,
 * attaching existing ones, enabling FILESTREAM, or switching to the full management window. Create
 * and attach run asynchronously in the model, which reports back through the four success and
 * failure callbacks passed to its constructor. Each callback clears IsProcessing and calls
 * CheckStatusDBList. That method rebuilds the model from the same database list, then either
 * closes the view when every database is fine or swaps in the new model, which re-raises all
 * visibility flags. On close, a running create or attach is aborted first.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using DBSettings.Models;
using DBSettings.Services;
using System.Collections.ObjectModel;
using Message = UIMessager.Services.Message;

namespace DBSettings.ViewModels
{
    using DBSettings.Properties;

    class FastDBManagementViewModel : NotificationObject
    {
        private FastDBManagementModel _FastDBManagement;
        private Boolean _closeView;
        private Boolean _IsProcessing;
        /// <summary>
        /// Kept so that CheckStatusDBList can build a fresh model from the same collection this
        /// view model was created with.
        /// </summary>
        private ObservableCollection<IManageableDB> _dbList;

        //-------------------------------------------------------------------------- Properties
        public DelegateCommand CreateNewCommand { get; private set; }
        public DelegateCommand AttachCommand { get; private set; }
        public DelegateCommand TryFilestreamCommand { get; private set; }
        public DelegateCommand OpenDBManagerFormCommand { get; private set; }
        public DelegateCommand OpenLogDirCommand { get; private set; }

        /// <summary>
        /// The setter re-raises every *_IsVisible flag because each one is computed from this
        /// model's lists. Replacing the model is the only thing that refreshes them.
        /// </summary>
        public FastDBManagementModel FastDBManagement
        {
            get { return _FastDBManagement; }
            private set
            {
                _FastDBManagement = value;
                RaisePropertyChanged(() => FastDBManagement);
                RaisePropertyChanged(() => DBListForCreationNew_IsVisible);
                RaisePropertyChanged(() => DBListForAttach_IsVisible);
                RaisePropertyChanged(() => DBListNotFound_IsVisible);
                RaisePropertyChanged(() => DBListAtRemoteServer_IsVisible);
                RaisePropertyChanged(() => DBListNotNTFS_IsVisible);
                RaisePropertyChanged(() => DBListFileStreamDisable_IsVisible);
            }
        }
        /// <summary>
        /// Setting this to true is how the view model asks for its window to close. Both opening
        /// the full manager and a status check that finds all databases ok set it.
        /// </summary>
        public Boolean CloseView
        {
            get { return _closeView; }
            set
            {
                _closeView = value;
                RaisePropertyChanged(() => CloseView);
            }
        }
        /// <summary>
        /// True from the start of an async create or attach until the matching success or failure
        /// callback runs.
        /// </summary>
        public Boolean IsProcessing
        {
            get { return _IsProcessing; }
            set
            {
                _IsProcessing = value;
                RaisePropertyChanged(() => IsProcessing);
            }
        }
        public String DefaultFolderForDbCreation
        {
            get { return Module.DataBaseDirectory; }
        }
        public String InfoNeedAttachAtRemoteServer
        {
            get { return String.Format(Resources.txtDbListNeedAttachAtRemoteServer, SavedConnectionSettings.ServerName); }
        }
        /// <summary>
        /// Each visibility flag is true when the matching model list has at least one entry. For
        /// example, two databases waiting to be attached make DBListForAttach_IsVisible true.
        /// </summary>
        public Boolean DBListForCreationNew_IsVisible
        {
            get { return FastDBManagement.DBListForCreationNew.Count > 0; }
        }
        public Boolean DBListForAttach_IsVisible
        {
            get { return FastDBManagement.DBListForAttach.Count > 0; }
        }
        public Boolean DBListNotFound_IsVisible
        {
            get { return FastDBManagement.DBListNotFound.Count > 0; }
        }
        public Boolean DBListAtRemoteServer_IsVisible
        {
            get { return FastDBManagement.DBListAtRemoteServer.Count > 0; }
        }
        public Boolean DBListNotNTFS_IsVisible
        {
            get { return FastDBManagement.DBListNotNTFS.Count > 0; }
        }
        public Boolean DBListFileStreamDisable_IsVisible
        {
            get { return FastDBManagement.DBListFileStreamDisable.Count > 0; }
        }
        public Boolean IsLocalServer
        {
            get { return SavedConnectionSettings.IsLocalConnection(); }
        }

        /// <summary>
        /// Stored only so it can be passed to ViewCreator.ManageDBView_Show when the full manager
        /// window is opened.
        /// </summary>
        Action OnDataBaseChanged;
        /// <summary>
        /// Set only by CheckStatusDBList when every database passes. Window_Closed reads it to
        /// decide whether to re-analyze the updater state.
        /// </summary>
        Boolean ClosedByAllDataBaseOk;
        Func<Action, Boolean> CheckAsyncADEActions;
        Func<Boolean> UploadingOrDownloadingIsRunning;
        //-------------------------------------------------------------------------- Methods

        public FastDBManagementViewModel(ObservableCollection<IManageableDB> dbList, Action onDataBaseChanged, Func<Boolean> uploadingOrDownloadingIsRunning
            , Func<Action, Boolean> onCheckAsyncADEActions)
        {
            OnDataBaseChanged = onDataBaseChanged;
            CheckAsyncADEActions = onCheckAsyncADEActions;
            UploadingOrDownloadingIsRunning = uploadingOrDownloadingIsRunning;
            InitializeVM(dbList);
        }

        private void InitializeVM(ObservableCollection<IManageableDB> dbList)
        {
            //--------Команды
            CreateNewCommand = new DelegateCommand(OnCreateNew);
            AttachCommand = new DelegateCommand(OnAttach);
            TryFilestreamCommand = new DelegateCommand(OnTryFilestream);
            OpenDBManagerFormCommand = new DelegateCommand(OnOpenDBManagerForm);
            OpenLogDirCommand = new DelegateCommand(OnOpenLogDir);

            //--------Проверяем статус подключенных БД
            FastDBManagement = new FastDBManagementModel(dbList, OnCreateDBsSuccessfull, OnCreateDBsFailed, OnAttachDBsSuccessfull, OnAttachDBsFailed);

            // Saved so later status checks rebuild the model from this same collection.
            _dbList = dbList;
        }

        //--------------------------------------------------------------------------
        private void OnCreateNew()
        {
            // Set before the async start so the view shows work in progress. Only
            // OnCreateDBsSuccessfull or OnCreateDBsFailed clears it.
            IsProcessing = true;

            FastDBManagement.CreateAllNewDBs_Async();
        }
        private void OnCreateDBsSuccessfull()
        {
            IsProcessing = false;

            CheckStatusDBList();
        }
        private void OnCreateDBsFailed()
        {
            IsProcessing = false;

            // A failure still leads to a status check, so the lists are refreshed, and the view
            // closes if every database turns out fine.
            Message.MsgError.Show(Resources.erFailedToCreateDB);

            CheckStatusDBList();
        }

        //--------------------------------------------------------------------------
        private void OnAttach()
        {
            IsProcessing = true;

            FastDBManagement.AttachAllDBs_Async();
        }
        private void OnAttachDBsSuccessfull()
        {
            IsProcessing = false;

            CheckStatusDBList();
        }
        private void OnAttachDBsFailed()
        {
            IsProcessing = false;

            Message.MsgError.Show(Resources.erBadAttach);

            CheckStatusDBList();
        }

        //--------------------------------------------------------------------------
        private void OnTryFilestream()
        {
            // A result of 0 from SetFilestreamLevel is treated as failure. The list is re-checked
            // either way.
            if (FileStreamLevelManager.SetFilestreamLevel() == 0)
                Message.MsgError.Show(Resources.mCantEnableFilestream);

            CheckStatusDBList();
        }

        //--------------------------------------------------------------------------
        private void OnOpenDBManagerForm()
        {
            // The quick view is marked to close before the full manager window opens. That window
            // receives the same callbacks this view model was given.
            CloseView = true;

            ViewCreator.ManageDBView_Show(OnDataBaseChanged, UploadingOrDownloadingIsRunning, CheckAsyncADEActions);
        }
        private void OnOpenLogDir()
        {
            BaseLib.AppManager.OpenLogDir();
        }
        //--------------------------------------------------------------------------
        private void CheckStatusDBList()
        {
            // A new model is built rather than refreshing the current one. It gets the same
            // callbacks, so later create or attach runs still report back here.
            FastDBManagementModel newFastDBManagement = new FastDBManagementModel(_dbList, OnCreateDBsSuccessfull, OnCreateDBsFailed, OnAttachDBsSuccessfull, OnAttachDBsFailed);

            // When all databases are ok, the current model is left as it is and only the view
            // closes. Otherwise the new model replaces it, and its setter refreshes the visibility
            // flags.
            if (newFastDBManagement.AllDataBaseOk())
            {
                ClosedByAllDataBaseOk = true;

                CloseView = true;
            }
            else
            {
                FastDBManagement = newFastDBManagement;
            }
        }

        
        /// <summary>
        /// Each abort result gates the next step. When CreateAllNewDBs_Abort returns true, nothing
        /// else runs, and when AttachAllDBs_Abort returns true, the analysis is skipped. Otherwise
        /// AnalyzeDBState runs only if ClosedByAllDataBaseOk was set, so closing through
        /// OnOpenDBManagerForm or by the user skips it.
        /// </summary>
        public void Window_Closed(object sender, EventArgs e)
        {
            if (!FastDBManagement.CreateAllNewDBs_Abort())
            {
                if (!FastDBManagement.AttachAllDBs_Abort())
                {
                    if (ClosedByAllDataBaseOk)
                    {
                        Analyzer.DBUpdaterInfo.AnalyzeDBState();
                    }
                }
            }
        }
    }
}
