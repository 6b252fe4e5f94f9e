/*
 * Holds two dialogs for program updates. ProgramUpdateInfoViewModel reads update info from a
 * folder, offers to install it and then shuts down the application.
 * ProgramUpdateSettingsModifyViewModel edits the update settings through a nested view model that
 * wraps two stored settings objects: one for the update service (folder and port) and one for the
 * application (whether to update). Saving writes both objects and restarts the service when the
 * port changed or the service was not running. Validation and change detection both compare
 * against a freshly loaded copy of the stored settings.
 */
using BaseLib;
using BaseLib.Project_features.ProgramUpdates;
using Microsoft.Practices.Prism.Commands;
using MVVMHelper.Validators;
using System;
using System.Windows;
using UIMessager.Forms;
using ViewModelBaseSolutions;

namespace BaseApplicationClasses.ViewModels
{
    class ProgramUpdateInfoViewModel : WindowViewModel
    {
        /// <summary>
        /// False while a next main window is still waiting to be shown, so the first close attempt
        /// is caught by WindowViewModel_OnClosingWindow.
        /// </summary>
        bool _CanCloseWindow;
        UpdateInfo _info;
        string _updatesPath;
        Action _ShowNextMainWindow;
        Func<bool> CheckBackgroundProcesses;
        public DelegateCommand UpdateCommand { get; private set; }
        public DelegateCommand NoUpdateCommand { get; private set; }

        public string Name { get { return BaseLib.AppManager.CommonInfo.ProgramName; } }
        public string Version { get { return _info?.Version; } }
        public string ModuleText { get { return BaseLib.AppManager.CommonInfo.Module.ToString(); } }
        public string YouHasVersionText
        { get { return string.Format(Properties.Resources.txtYouHasVersion, BaseLib.AppManager.CommonInfo.Version); } }
        public bool HasError { get; private set; }
        public ProgramUpdateInfoViewModel(string updatesPath, Func<bool> checkBackgroundProcesses, Action showNextMainWindow)
        {
            _updatesPath = updatesPath;
            _info = Helpers.UpdateProgramHelper.GetUpdateInfo(updatesPath);
            // A missing update info shows an error and sets HasError. That error disables
            // UpdateCommand through its can-execute check.
            if (_info == null)
            {
                HasError = true;
                new UIMessager.UserMsg().Show(UIMessager.Services.Message.MsgError.BaseType.Error, null, true);
            }
            CheckBackgroundProcesses = checkBackgroundProcesses;
            _ShowNextMainWindow = showNextMainWindow;
            _CanCloseWindow = showNextMainWindow == null;
            UpdateCommand = new DelegateCommand(UpdateProgram, () => !HasError);
            NoUpdateCommand = new DelegateCommand(() => { CloseView(); });
        }
        /// <summary>
        /// When a next-window action was given, the first close shows that window, hides this one
        /// and returns false. Each later call returns true because the flag is now set.
        /// </summary>
        protected override bool WindowViewModel_OnClosingWindow()
        {
            if (_CanCloseWindow) return true;
            _CanCloseWindow = true;
            _ShowNextMainWindow?.Invoke();
            IsHidden(true);
            return false;
        }
        void UpdateProgram()
        {
            bool CanUpdate = true;
            // The caller's check may veto the update; with no check given, the update goes ahead.
            if (CheckBackgroundProcesses != null && !CheckBackgroundProcesses())
                CanUpdate = false;
            if (!CanUpdate)
            {
                UIMessager.Services.Message.MsgInformation.Show(Properties.Resources.txtCantUpdate);
                return;
            }
            // Set before CloseView so the closing handler does not try to show the next window
            // while the application is being shut down.
            _CanCloseWindow = true;
            var progr = new ProgressForm();
            progr.Show();
            if (!Helpers.UpdateProgramHelper.UpdateProgramm(_updatesPath))
            {
                progr.Close();
                UIMessager.Services.Message.MsgError.Show(Properties.Resources.erFailedProgramUpdate);
            }
            else
            {
                progr.Close();
                // The new license and the restart of the updated program only happen when the
                // update succeeded. The view closes and the application shuts down in both cases.
                Helpers.UpdateProgramHelper.SetNewLexcise(_info.InstallationId, _updatesPath);
                Helpers.UpdateProgramHelper.RunUpdatedProgram(_info.Version);
            }
            CloseView();
            AppMain.CurrentApp.Shutdown();
        }
    }

    class ProgramUpdateSettingsModifyViewModel : ViewModelBaseSolutions.ModifyVM.ModifyOnWindowTViewModel<ProgramUpdateSettingsModifyViewModel.ProgramUpdateSettingsViewModel>
    {
        public DelegateCommand ChooseFolderCommand { get; private set; }
        bool _IsServiceRunning;
        public bool IsServiceRunning
        {
            get
            {
                return _IsServiceRunning;
            }
            set
            {
                _IsServiceRunning = value;
                RaisePropertyChanged(() => IsServiceRunning);
            }
        }

        public ProgramUpdateSettingsModifyViewModel() : base(null, null)
        {
            ChooseFolderCommand = new DelegateCommand(ChooseFolder);
            // Only editing is supported; the adding overrides below throw NotSupportedException.
            base.Initialize_ActionEdit();
            IsServiceRunning = Helpers.UpdateProgramHelper.IsServiceRunning();
        }

        void ChooseFolder()
        {
            // A null result means the folder dialog was cancelled, and the current folder is kept.
            var folder = FileDialogManager.ChooseDirectory(ModifyTModel.UpdateFolder, true, Properties.Resources.txtFolderForUpdates) as string;
            if (folder != null)
                ModifyTModel.UpdateFolder = folder;
        }

        protected override bool WasAddingTModelChanged()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Compares the edited values with settings loaded fresh. A blank edited folder counts as a
        /// change only when the stored folder is not blank: "" against null is unchanged, while "
        /// " against "C:\Upd" is changed.
        /// </summary>
        protected override bool WasEdittingTModelChanged()
        {
            var curentSettings = new ProgramUpdateSettingsViewModel();
            if (ModifyTModel.Port.CompareTo(curentSettings.Port) != 0)
                return true;

            if (!string.IsNullOrWhiteSpace(ModifyTModel.UpdateFolder))
            {
                if (ModifyTModel.UpdateFolder.CompareTo(curentSettings.UpdateFolder) != 0)
                    return true;
            }
            else if (!string.IsNullOrWhiteSpace(curentSettings.UpdateFolder))
                return true;

            if (ModifyTModel.NeedUpdate.CompareTo(curentSettings.NeedUpdate) != 0)
                return true;

            return false;
        }

        protected override ProgramUpdateSettingsViewModel GetTModelForAdding()
        {
            throw new NotSupportedException();
        }

        protected override ProgramUpdateSettingsViewModel GetTModelForEditing()
        {
            return new ProgramUpdateSettingsViewModel();
        }

        protected override bool Add(ProgramUpdateSettingsViewModel obj)
        {
            throw new NotSupportedException();
        }

        protected override bool Save(ProgramUpdateSettingsViewModel obj, out bool changesHaveBeenMade)
        {
            var curentSettings = new ProgramUpdateSettingsViewModel();
            // The port comparison is made before saving, so it compares against the settings as
            // they were stored before this save.
            bool PortIsChanged = ModifyTModel.Port.CompareTo(curentSettings.Port) != 0;
            if (!ModifyTModel.Save())
            {
                changesHaveBeenMade = false;
                return false;
            }
            // The service is restarted when the port changed or the service was not running. The
            // save then counts as done only if the restart succeeds, and a failed restart shows an
            // error.
            if (PortIsChanged || !IsServiceRunning)
            {
                IsServiceRunning = Helpers.UpdateProgramHelper.RestartService();
                changesHaveBeenMade = IsServiceRunning;
                if (!IsServiceRunning)
                    UIMessager.Services.Message.MsgError.Show(Properties.ResourcesMsg.mErReStartService);
                return IsServiceRunning;
            }
            changesHaveBeenMade = true;
            return true;
        }

        public class ProgramUpdateSettingsViewModel : ViewModelBaseSolutions.UIEntityHelper.NotificationObjectWithDataErrorInfo
        {
            /// <summary>
            /// Either field may be null if loading failed. The getters then return defaults (false,
            /// null, 0), and the setters only raise the change notification.
            /// </summary>
            US_Settings _AppUpdateSettings;
            SUS_Settings _ServiceSettings;

            public bool NeedUpdate
            {
                get
                {
                    return _AppUpdateSettings != null ? _AppUpdateSettings.NeedUpdate : false;
                }
                set
                {
                    if (_AppUpdateSettings != null) _AppUpdateSettings.NeedUpdate = value;
                    RaisePropertyChanged(() => NeedUpdate);
                }
            }
            public string UpdateFolder
            {
                get
                {
                    return _ServiceSettings?.UpdateFolder;
                }
                set
                {
                    if (_ServiceSettings != null) _ServiceSettings.UpdateFolder = value;
                    RaisePropertyChanged(() => UpdateFolder);
                }
            }
            public int Port
            {
                get
                {
                    return _ServiceSettings != null ? _ServiceSettings.Port : 0;
                }
                set
                {
                    if (_ServiceSettings != null) _ServiceSettings.Port = value;
                    RaisePropertyChanged(() => Port);
                }
            }
            public string Version
            {
                get
                {
                    // Always the fixed text "1.0".
                    return string.Format("{0}.0", 1);
                }
            }

            public bool Save()
            {
                // Nothing is written unless both settings objects loaded. The service settings are
                // written first, and the application settings are written only if that succeeds.
                if (_ServiceSettings == null || _AppUpdateSettings == null) return false;
                return _ServiceSettings.Save() && _AppUpdateSettings.Save();
            }

            public ProgramUpdateSettingsViewModel()
            {
                _ServiceSettings = SUS_Settings.GetCurrentSettings();
                _AppUpdateSettings = US_Settings.GetCurrentSettings();
            }

            public override string this[string columnName]
            {
                get
                {
                    switch (columnName)
                    {
                        case "UpdateFolder":
                            return ValidatorVM.String_CheckOnEmpty(UpdateFolder);
                        case "Port":
                            // The range check runs first; only a port inside the range is then
                            // checked for being busy.
                            var res = ValidatorVM.Int_CheckOnInRange(Port, AvailablePortManager.MinPortRange, AvailablePortManager.MaxPortRange);
                            if (res != null) return res;
                            return CheckPort() ? null : Properties.Resources.txtBusyPort;
                        default:
                            return null;
                    }
                }
            }

            /// <summary>
            /// The stored port passes without a probe, so keeping the current port is never
            /// reported as busy. Any other port must be reported free by AvailablePortManager.
            /// </summary>
            private bool CheckPort()
            {
                var curentSettings = new ProgramUpdateSettingsViewModel();
                if (Port.CompareTo(curentSettings.Port) == 0)
                    return true;

                return AvailablePortManager.IsPortAvailable(Port);
            }
        }
    }
}
