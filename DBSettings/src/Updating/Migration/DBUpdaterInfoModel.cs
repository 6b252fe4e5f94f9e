/*
 * Bindable model, based on Prism's NotificationObject, that reports the database state to the UI
 * and decides whether the main window content is shown. analyzeDBState updates the common data
 * structure and loads the state. It then reads the local-connection, work-stopped and block flags,
 * and for each DBState shows or hides the content and may set IsReadyAutoUpdate.
 * AnalyzeDBStateAndUpdateDBIfNeed runs that analysis and starts an update without confirmation
 * when every condition holds; Update runs one with a result message. Setters raise PropertyChanged
 * even when the value is unchanged.
 */
using BaseLib;
using DBServices;
using DBSettings.Services;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace DBSettings.Updating.Migration
{
    public class DBUpdaterInfoModel : NotificationObject
    {
        #region DBState

        private IDBUpdatedState _DBUpdatedState;
        public IDBUpdatedState DBUpdatedState
        {
            get { return _DBUpdatedState; }
            private set
            {
                _DBUpdatedState = value;
                RaisePropertyChanged(() => DBUpdatedState);
            }
        }

        private bool _IsReadyAutoUpdate;
        public bool IsReadyAutoUpdate
        {
            get { return _IsReadyAutoUpdate; }
            set
            {
                _IsReadyAutoUpdate = value;
                RaisePropertyChanged(()=>IsReadyAutoUpdate);
            }
        }
        private bool _IsItServerMachine;
        public bool IsItServerMachine
        {
            get { return _IsItServerMachine; }
            private set
            {
                _IsItServerMachine = value;
                RaisePropertyChanged(() => IsItServerMachine);
            }
        }
        private bool _IsBlocked;
        public bool IsBlocked
        {
            get { return _IsBlocked; }
            set
            {
                _IsBlocked = value;
                RaisePropertyChanged(() => IsBlocked);
            }
        }
        private bool _IsBlockedByDbUpdating;
        public bool IsBlockedByDbUpdating
        {
            get { return _IsBlockedByDbUpdating; }
            set
            {
                _IsBlockedByDbUpdating = value;
                RaisePropertyChanged(() => IsBlockedByDbUpdating);
            }
        }
        private bool _IsWorkStopped;
        public bool IsWorkStopped
        {
            get { return _IsWorkStopped; }
            set
            {
                _IsWorkStopped = value;
                RaisePropertyChanged(() => IsWorkStopped);
            }
        }
        private bool _IsRecoveryPackageNotFullLoaded;
        public bool IsRecoveryPackageNotFullLoaded
        {
            get { return _IsRecoveryPackageNotFullLoaded; }
            set
            {
                _IsRecoveryPackageNotFullLoaded = value;
                RaisePropertyChanged(() => IsRecoveryPackageNotFullLoaded);
            }
        }
        /// <summary>
        /// Starts as null and becomes true on reset or analysis before the hash is checked.
        /// </summary>
        private bool? _IsHashDBTrue;
        public bool? IsHashDBTrue
        {
            get { return _IsHashDBTrue; }
            private set
            {
                _IsHashDBTrue = value;
                RaisePropertyChanged(() => IsHashDBTrue);
            }
        }
        
        #endregion

        /// <summary>
        /// IsItServerMachine and IsBlockedByDbUpdating are not reset here.
        /// </summary>
        internal void ResetDBStateInfo()
        {
            DBUpdatedState = null;
            IsReadyAutoUpdate = false;
            IsBlocked = false;
            IsWorkStopped = false;
            IsRecoveryPackageNotFullLoaded = false;
            IsHashDBTrue = true;
        }

        internal bool AnalyzeDBStateAndUpdateDBIfNeed()
        {
            // The analysis runs first; the conditions below read the flags it sets.
            var dbStateHasBeenGot = AnalyzeDBState();
            // IsReadyAutoUpdate is set only after a state was loaded, so the short-circuit keeps
            // DBUpdatedState from being read when null. Automatic update is skipped when either
            // stored skip version matches, e.g. a stored version skip of 15 with state version 15
            // blocks it.
            if (IsReadyAutoUpdate
                && IsItServerMachine
                && !AppManager.InitializeInfo.IsDevelopmentMode
                && !IsBlocked
                && DBVersionForWhichNoTryAutoUpdate != this.DBUpdatedState.DBVersion
                && !(CorrectionVersionForWhichNoTryAutoUpdate == this.DBUpdatedState.CorrectionVersion))
            {
                var updateHasBeenVersion = update(false);
                return updateHasBeenVersion;
            }
            else
            {
                return dbStateHasBeenGot;
            }
        }

        /// <summary>
        /// Reads from a new DBUserSettings on each access.
        /// </summary>
        private static int DBVersionForWhichNoTryAutoUpdate
        {
            get
            {
                return new DBUserSettings().DBVersionForWhichNoTryAutoUpdate;
            }
        }
        private static int CorrectionVersionForWhichNoTryAutoUpdate
        {
            get
            {
                return new DBUserSettings().CorrectionVersionForWhichNoTryAutoUpdate;
            }
        }

        internal bool AnalyzeDBState()
        {
            return analyzeDBState();
        }
        private bool analyzeDBState()
        {
            // Cleared first so an early return leaves no state from an earlier run.
            this.IsReadyAutoUpdate = false;
            this.DBUpdatedState = null;

            if (!updateCommonDataStructure())
            {
                return false;
            }

            this.DBUpdatedState = DBVersion.LoadUpdatedDBState(true);
            this.IsItServerMachine = SavedConnectionSettings.IsLocalConnection();
            this.IsRecoveryPackageNotFullLoaded = false;
            this.IsHashDBTrue = true;
            // A missing state hides the content before the block flags are read, since
            // UpdateBlockState needs DBUpdatedState.
            if (this.DBUpdatedState == null)
            {
                Module.HideContentOnMainWindow(true);
                return false;
            }
            this.IsWorkStopped = DatabaseBlockManager.IsWorkStopped(DBUpdatedState.DBVersion);
            UpdateBlockState();
            switch (DBUpdatedState.DBState)
            {
                case DBStates.DBNotAvailable:
                case DBStates.DBIsNotMigrated:
                    Module.HideContentOnMainWindow(true);
                    return false;
                case DBStates.Ok:
                    // Content is shown only when the database is not blocked for update, work is
                    // not stopped, no recovery import is partly loaded and the hash is correct.
                    // Otherwise it is hidden with the extra argument true.
                    this.IsHashDBTrue = HashDB.HashDBIsCorrect();

                    this.IsRecoveryPackageNotFullLoaded = GetIsRecoveryPackageNotFullLoaded();
                    if (DatabaseBlockManager.IsBlockedForUpdate(DBUpdatedState.DBVersion)
                        || IsWorkStopped
                        || IsRecoveryPackageNotFullLoaded
                        || (IsHashDBTrue != true))
                    {
                        Module.HideContentOnMainWindow(true, true);
                        return false;
                    }
                    else
                    {
                        Module.ShowContentOnMainWindow();
                        return true;
                    }
                case DBStates.NotTested:
                    Module.HideContentOnMainWindow(true);
                    return false;
                case DBStates.MigrationWasNotDone:
                    Module.HideContentOnMainWindow(true);
                    // PMS needs version 8 or more and PMC needs 7 or more; an absent project
                    // imposes no limit. For example, PMS at version 7 is not ready. Both branches
                    // return false; only IsReadyAutoUpdate differs.
                    if ((!AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.PMS) || DBUpdatedState.DBVersion >= 8) &&
                        (!AppManager.CommonInfo.HasProject(CommonProgrammInfo.ProjectName.PMC) || DBUpdatedState.DBVersion >= 7))
                    {
                        this.IsReadyAutoUpdate = !IsWorkStopped;
                        return false;
                    }
                    return false;
                default:
                    Module.HideContentOnMainWindow(true);
                    return false;

            }
        }

        #region Common DataStructure

        private bool updateCommonDataStructure()
        {
            var dbUpdater = new CommonDataStructureUpdater();
            var result = dbUpdater.Update();
            return result;
        }

        #endregion

        internal bool Update()
        {
            var result = update(true);
            return result;
        }
        private bool update(bool withUserConfirmation)
        {
            // Uses the state loaded by the last analysis, so an analysis must come first.
            var updater = new DBUpdater(DBUpdatedState);
            // A result message is shown only with withUserConfirmation, the progress form always,
            // and a backup unless in development mode.
            var result = updater.Update(withUserConfirmation, true, !AppManager.InitializeInfo.IsDevelopmentMode);
            // Block flags are reread after the updater has unblocked. The migrations change the
            // same state object in place, so the change is raised by hand below.
            UpdateBlockState();

            RaisePropertyChanged(() => DBUpdatedState);

            // On failure, content visibility and IsReadyAutoUpdate stay as they were.
            if (result == true)
            {
                this.IsReadyAutoUpdate = false;
                Module.ShowContentOnMainWindow();    
            }
            return result;


        }

        private void UpdateBlockState()
        {
            this.IsBlocked = DatabaseBlockManager.IsBlockedBySomeOperation(DBUpdatedState.DBVersion);
            this.IsBlockedByDbUpdating = DatabaseBlockManager.IsBlockedForUpdate(DBUpdatedState.DBVersion);
        }
        private bool GetIsRecoveryPackageNotFullLoaded()
        {
            // Modules other than Ship never report a partly loaded recovery package.
            if (!AppManager.CommonInfo.Module_IsShip)
            {
                return false;
            }

            try
            {
                // An exception is logged and counted as false, so it does not hide the content.
                return DBServices.EI.Services.ExportImportPackageService.IsLastImportPackageIsRecoveryAndWasNotFullLoaded();
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Error in GetIsRecoveryPackageNotFullLoaded!");
                return false;
            }
        }
    }
}
