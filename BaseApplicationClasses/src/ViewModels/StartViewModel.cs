/*
 * Backs the start window shown for licensing. It shows program, contact and license details, and
 * offers to form a license request, load a license file, or open the updates folder. Loading a
 * license checks it again and either refreshes the shown license with a message or asks the caller
 * to show the main window. ViewCreator builds each window, attaches its view model and wires view
 * model events to window actions.
 */
using BaseApplicationClasses.Helpers;
using BaseLib;
using BaseLib.Project_features.Lexcises;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Windows;
using UIMessager.Services;
using Message = UIMessager.Services.Message;
using ViewModelBaseSolutions;

namespace BaseApplicationClasses.ViewModels
{
    public class StartViewModel : WindowViewModel
    {
        public delegate void CloseMainWindowBeforeLoad();

        public delegate void ShowMainWindow();

        private event ShowMainWindow OnShowMainWindow;
        public event CloseMainWindowBeforeLoad OnCloseMainWindowBeforeLoad;

        RequestReasons _reason;

        public ProgramInfoViewModel ProgramInfo { get; set; }
        public ContactInfoViewModel ContactInfo { get; set; }
        public DelegateCommand FormRequestCommand { get; private set; }
        public DelegateCommand LoadLexciseCommand { get; private set; }
        public DelegateCommand UpdateProgramCommand { get; private set; }
        /// <summary>
        /// Public backing field; assigning it directly skips the change notification that
        /// CurrentLicense raises.
        /// </summary>
        public LicenseViewModel _CurrentLicense;
        public LicenseViewModel CurrentLicense
        {
            get
            {
                return _CurrentLicense;
            }
            private set
            {
                _CurrentLicense = value;
                RaisePropertyChanged(() => CurrentLicense);
            }
        }
        public string ForGetLicText
        { get { return string.Format(Properties.Resources.txtForGetLicGenerateRequest, ContactInfo.Email); } }

        public StartViewModel(RequestReasons reason, Lexcise info,
            ShowMainWindow onShowMainWindow, bool isShowShortVersionNumber)
        {
            InitializeVM(reason, info, onShowMainWindow, isShowShortVersionNumber);
        }

        public StartViewModel(ShowMainWindow onShowMainWindow, bool isShowShortVersionNumber)
        {
            // The reason returned by the check is not used here; this constructor always starts
            // with NoReason and only takes the license it got.
            BaseHelper.CheckAndSetData(out Lexcise Liz);
            InitializeVM(RequestReasons.NoReason, Liz, onShowMainWindow, isShowShortVersionNumber);
        }
        private void InitializeVM(RequestReasons reason, Lexcise info,
            ShowMainWindow onShowMainWindow, bool isShowShortVersionNumber)
        {
            FormRequestCommand = new DelegateCommand(OnFormRequest);
            LoadLexciseCommand = new DelegateCommand(OnLoadLexcise);
            UpdateProgramCommand = new DelegateCommand(OnUpdateProgram);
            _reason = reason;
            ProgramInfo = new ProgramInfoViewModel(isShowShortVersionNumber);
            ContactInfo = new ContactInfoViewModel();
            CurrentLicense = new LicenseViewModel(reason, info);
            OnShowMainWindow = onShowMainWindow;
        }
        void OnFormRequest()
        {
            ViewCreator.LicenseRequestView_Show(new ViewModelsFactories.LicenseRequestVMFactory().Get(
                    _reason, ProgramInfo));
        }
        void OnLoadLexcise()
        {
            var fi = FileDialogManager.ChooseFileForOpening(Helpers.Lexcises.LexciseLoadManager.LEXCISE_ARCHIVE_FILE_EXTENSION);
            if (string.IsNullOrEmpty(fi)) return;
            // Fired before loading, so the old main window is closed even if the load then fails.
            OnCloseMainWindowBeforeLoad?.Invoke();
            if (Helpers.Lexcises.LexciseLoadManager.LoadLexcise(fi))
            {
                // A null reason means the loaded license passed the check. Otherwise the shown
                // license is rebuilt, and bad-license or expired messages are shown for those
                // reasons.
                var reasonNew = BaseHelper.CheckAndSetData(out Lexcise Liz);
                if (reasonNew != null)
                {
                    _reason = (RequestReasons)reasonNew;
                    CurrentLicense = new LicenseViewModel(_reason, Liz);
                    if (_reason == RequestReasons.IncorrectSignature || _reason == RequestReasons.IncorrectHardWareValues)
                        Message.MsgInformation.Show(Properties.ResourcesMsg.mErBadLicense);
                    if (_reason == RequestReasons.Overdue)
                        Message.MsgInformation.Show(Properties.ResourcesMsg.mErLicHasExpired);
                }
                else
                {
                    OnShowMainWindow?.Invoke();
                }
            }
            else
                Message.MsgError.Show(Properties.ResourcesMsg.mErFailedLoad);
        }
        void OnUpdateProgram()
        {
            if (Message.MsgConfirm.Show(Properties.ResourcesMsg.mWantUpdateFromLicense) == MessageBoxResult.Yes)
            {
                Helpers.UpdateProgramHelper.OpenFolderForUpdates();
                // The window closes only when the user confirms; the updates folder is opened
                // first.
                CloseView();
            }
        }
    }

    /// <summary>
    /// Creates the licensing and update windows, sets their data context and connects view model
    /// events to window actions.
    /// </summary>
    public class ViewCreator
    {
        public static void StartView_Show(StartViewModel vm, bool closeMainWindowBefore, bool thisWindowMustBeMain)
        {
            var view = new Views.StartView();
            if (closeMainWindowBefore)
            {
                // The current main window must be a MainWindowBase, or the cast throws. The
                // handler makes the start view the application's main window before it closes the
                // old one.
                var oldWindow = (MainWindowBase)Application.Current.MainWindow;
                vm.OnCloseMainWindowBeforeLoad += () =>
                {
                    Application.Current.MainWindow = view;
                    oldWindow.CloseWindow();
                };
            }

            view.DataContext = vm;
            // When asked, the start view becomes the main window right away, without waiting for
            // the load event.
            if (thisWindowMustBeMain)
            { Application.Current.MainWindow = view; }

            view.Show();
        }

        public static void LicenseRequestView_Show(LicenseRequestViewModel vm)
        {
            var view = new Views.LicenseRequestView();
            vm.OnClose += () => { view.Close(); };
            // The view's HasErrors answers the view model's validation requests with the
            // ship-module flag.
            vm.OnValidateHasError += view.HasErrors;
            view.DataContext = vm;
            view.Show();
        }

        public static void AboutForm_Show(string name, bool isShowShortVersionNumber = false)
        {
            var view = new Views.AboutForm();
            var vm = new AboutFormViewModel(name, isShowShortVersionNumber);
            view.DataContext = vm;
            view.Show();
        }

        public static void UpdateProgamView_Show(string updatesPath, Func<bool> CheckBackgroundProcesses, System.Action showNextWindow = null)
        {
            var view = new Views.ProgramUpdateInfoView();
            var vm = new ViewModels.ProgramUpdateInfoViewModel(updatesPath, CheckBackgroundProcesses, showNextWindow);
            view.DataContext = vm;
            // Shown as a modal dialog, so this call returns only after the update window closes.
            view.ShowDialog();
        }
        public static void ProgramUpdateSettingsView_Show()
        {
            var view = new Views.ProgramUpdateSettingsView();
            var vm = new ViewModels.ProgramUpdateSettingsModifyViewModel();
            view.DataContext = vm;
            view.ShowDialog();
        }
    }
}
