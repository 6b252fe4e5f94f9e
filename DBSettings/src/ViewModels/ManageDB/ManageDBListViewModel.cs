/*
 * Backs the list of databases in the management view. The constructor keeps three callbacks and
 * hands them unchanged to each ManageDBViewModel it builds and to Analyzer.AnalyzeDBs after the
 * view closes. Initialization checks for a local connection, reads the filestream level only when
 * local, and loads the databases with their state. It then sets each item's availability and asks
 * DatabaseBlockManager for the block state, which it does only when every database is attached.
 * Commands set the filestream level, unblock the database, or raise the close flag.
 */
using BaseLib;
using static DBServices.BlockData;
using DBSettings.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Message = UIMessager.Services.Message;

namespace DBSettings.ViewModels.ManageDB
{
    using DBSettings.Properties;

    class ManageDBListViewModel : NotificationObject
    {
        bool _IsCloseView;
        bool _IsBlocked;
        ParallelOperationType _OperationType;

        DBManager _dbManager;
       
        /// <summary>
        /// Stays at its default 0 when the connection is not local, because FileStreamLevel_Define
        /// runs only for local connections.
        /// </summary>
        int _FileStreamLevel;

        Action OnDataBaseChanged;
        Func<Action, bool> CheckAsyncADEActions;
        Func<bool> UploadingOrDownloadingIsRunning;
        #region Commands


        public DelegateCommand SetFileStreamLevelCommand { get; private set; }

        public DelegateCommand UnBlockCommand { get; private set; }

        public DelegateCommand CloseViewCommand { get; private set; }

        public DelegateCommand ClosedViewCommand { get; private set; }
        #endregion // Commands

        #region Properties

        public bool NeedFileStreamLevel
        {
            get
            {
                // Example: local connection, level 0 and one database with a file store give true,
                // which makes every item unavailable until the level is set.
                return IsLocalConnection && 
                    _FileStreamLevel <= 0 &&
                    ManageDBVMList.Any(db => db.DB.HasFileStore);
            }
        }

        public bool IsCloseView
        {
            get { return _IsCloseView; }
            set
            {
                _IsCloseView = value;
                RaisePropertyChanged(() => IsCloseView);
            }
        }

        public bool IsBlocked
        {
            get { return _IsBlocked; }
            // BlockOperationDescription is raised too because it is derived from _OperationType,
            // which UpdateIsBlocked sets just before IsBlocked.
            private set { 
                _IsBlocked = value;
                RaisePropertyChanged(() => IsBlocked);
                RaisePropertyChanged(() => BlockOperationDescription);
            }
        }

        public string BlockOperationDescription
        {
            get
            {
                // None and any unlisted value fall through to the empty string.
                switch (_OperationType)
                {
                    case ParallelOperationType.None:
                        break;
                    case ParallelOperationType.Updating:
                        return Resources.txtReasonOfBlocking_Update;
                    case ParallelOperationType.Export:
                        return Resources.txtReasonOfBlocking_Export;
                    case ParallelOperationType.Import:
                        return Resources.txtReasonOfBlocking_Import;
                    case ParallelOperationType.ExportAndImport:
                        return Resources.txtReasonOfBlocking_ExportAndImport;
                    default:
                        break;
                }

                return "";
            }
        }

        public bool IsLocalConnection { get; private set; }

        public List<ManageDBViewModel> ManageDBVMList { get; private set; }

        #endregion // Properties    
        

        #region Init

        public ManageDBListViewModel(Action onDataBaseChanged,
            Func<bool> uploadingOrDownloadingIsRunning, Func<Action, bool> onCheckAsyncADEActions)
        {
            OnDataBaseChanged = onDataBaseChanged;
            CheckAsyncADEActions = onCheckAsyncADEActions;
            UploadingOrDownloadingIsRunning = uploadingOrDownloadingIsRunning;
            _dbManager = new DBManager();
            ViewModel_Initialize();
        }

        void ViewModel_Initialize()
        {
            IsLocalConnection = SavedConnectionSettings.IsLocalConnection();
            if (IsLocalConnection)
                FileStreamLevel_Define();

            // The list must exist before UpdateIsBlocked and RefreshDBList read it; commands are
            // created last.
            LoadDBList();
            UpdateIsBlocked();

            Commands_Initialize();
        }


        void Commands_Initialize()
        {
            SetFileStreamLevelCommand = new DelegateCommand(OnSetFileStreamLevel);
            UnBlockCommand = new DelegateCommand(OnUnBlock);
            CloseViewCommand = new DelegateCommand(OnCloseView);
            ClosedViewCommand = new DelegateCommand(OnClosedView);
        }

        void FileStreamLevel_Define()
        {
            _FileStreamLevel = FileStreamLevelManager.GetFilestreamLevelInUse();
            RaisePropertyChanged(() => NeedFileStreamLevel);
        }

        void LoadDBList()
        {
            ManageDBVMList = new List<ManageDBViewModel>();
            var dbList = _dbManager.GetDatabaseListWithState().ToList();
            foreach (var db in dbList)
            {
                ManageDBVMList.Add(new ManageDBViewModel(db, OnDataBaseChanged, 
                     UploadingOrDownloadingIsRunning, CheckAsyncADEActions));
            }

            RefreshDBList();
        }

        void RefreshDBList()
        {
            foreach (var mDBVM in ManageDBVMList)
            {
                // Recomputed for every item whenever the filestream level changes, so availability
                // follows NeedFileStreamLevel.
                mDBVM.IsManagementDBAvailable = IsLocalConnection && !NeedFileStreamLevel;               
            }
        } 

        void UpdateIsBlocked()
        {
            // With any detached database the block manager is not queried, and the state is
            // reported as not blocked.
            if (!CanCheckIfIsBlocked())
            {
                _OperationType = ParallelOperationType.None;
                IsBlocked = false;
            }
            else
            {
                int dbVersion = Updating.DBVersion.GetCurrentDBVersionInt();
                // The block manager is built for the current database version and reports which
                // parallel operation, if any, holds the block.
                _OperationType = new DatabaseBlockManager(dbVersion).GetCurrentOperaion();              
                IsBlocked = _OperationType != ParallelOperationType.None;
            }
        }

        bool CanCheckIfIsBlocked()
        {
            // True only when every database in the list is attached; an empty list also gives
            // true.
            return (ManageDBVMList.Where(i => !i.DB.Attached).Any()) == false;
        }
        #endregion

        #region CommandExecutes 

        void OnSetFileStreamLevel()
        {
            _FileStreamLevel = FileStreamLevelManager.SetFilestreamLevel();
            // A level of 0 means filestream could not be enabled; the list is refreshed either
            // way.
            if (_FileStreamLevel == 0)
                Message.MsgError.Show(Resources.mCantEnableFilestream);

            RaisePropertyChanged(() => NeedFileStreamLevel);
            RefreshDBList();
        }

        void OnUnBlock()
        {
            // Unblocking is ignored while any database is detached; afterwards the state is
            // re-read so IsBlocked shows what the block manager now reports.
            if (!CanCheckIfIsBlocked())
                return;

            int dbVersion = Updating.DBVersion.GetCurrentDBVersionInt();
            new DatabaseBlockManager(dbVersion).UnBlockDatabase();
            UpdateIsBlocked();
        }

        void OnCloseView()
        {
            // Only raises the flag; closing is left to whatever binds IsCloseView.
            IsCloseView = true;
        }

        void OnClosedView()
        {
            // After the view closes, the databases are analyzed again with the same callbacks this
            // list was built with.
            Analyzer.AnalyzeDBs(OnDataBaseChanged, UploadingOrDownloadingIsRunning, CheckAsyncADEActions);
        }
        #endregion // CommandExecutes
    }
}
