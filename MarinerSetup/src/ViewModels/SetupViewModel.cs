/*
 * Drives the setup wizard. A single Setup object is shared by eight step view models, which
 * SetupScenario visits in the array's order. The constructor creates commands, steps and scenario,
 * then picks the starting step. That choice depends on the machine being client-only, on the
 * command-line session and on whether the Mariner system initialized. Navigation commands adjust
 * which steps are skipped before moving. Cancel and window-close requests all run through the
 * confirmation in cancelSetup. TryClose lets the window close only on the Finish step.
 */
using System;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using MarinerSetup.Models;
using MarinerSetup.Properties;
using BaseLib.Project_features;

namespace MarinerSetup.ViewModels
{
    internal class SetupViewModel : NotificationObject
    {
        /// <summary>
        /// Assigned by the window creator to the window's Close. Calling it raises Closing, which
        /// comes back to TryClose.
        /// </summary>
        public Action OnCloseSetup;

        private DelegateCommand goNextCommand;
        public DelegateCommand GoNextCommand 
        {
            get { return goNextCommand; }
            private set { goNextCommand = value; }
        }

        private DelegateCommand repeatCommand;
        public DelegateCommand RepeatCommand
        {
            get { return repeatCommand; }
            private set { repeatCommand = value; }
        }

        private DelegateCommand goBackCommand;
        public DelegateCommand GoBackCommand 
        {
            get { return goBackCommand; }
            private set { goBackCommand = value; }
        }

        private DelegateCommand cancelCommand;
        public DelegateCommand CancelCommand 
        {
            get { return cancelCommand; }
            private set { cancelCommand = value; } 
        }

        private DelegateCommand closeCommand;
        public DelegateCommand CloseCommand 
        {
            get { return closeCommand; }
            private set { closeCommand = value; }
        }

        private SetupScenario scenario;
        public SetupScenario Scenario 
        {
            get { return this.scenario; }
            set { this.scenario = value; }
        }

        private Setup currentSetup;
        public Setup CurrentSetup
        {
            get { return this.currentSetup; }
            set { this.currentSetup = value; }
        }

        private StepHellowViewModel helloViewModel;
        public StepHellowViewModel HelloViewModel 
        {
            get { return this.helloViewModel; }
            set { this.helloViewModel = value; }
        }

        private StepRegimeViewModel regimeViewMode;
        public StepRegimeViewModel RegimeViewModel 
        {
            get { return this.regimeViewMode; }
            set { this.regimeViewMode = value; }
        }

        private StepServerClientViewModel serverClientViewModel;
        public StepServerClientViewModel ServerClientViewModel
        {
            get { return this.serverClientViewModel; }
            set { this.serverClientViewModel = value; }
        }

        private StepInstallationComponentViewModel installationComponentViewModel;
        public StepInstallationComponentViewModel InstallationComponentViewModel 
        {
            get { return this.installationComponentViewModel; }
            set { this.installationComponentViewModel = value; }
        }

        private StepInstallationComponentResultViewModel installationComponentResultViewModel;
        public StepInstallationComponentResultViewModel InstallationComponentResultViewModel 
        {
            get { return this.installationComponentResultViewModel; }
            set { this.installationComponentResultViewModel = value; }
        }

        private StepInstallationMarinerSettingsViewModel installationMarinerSettingsViewModel;
        public StepInstallationMarinerSettingsViewModel InstallationMarinerSettingsViewModel
        {
            get { return this.installationMarinerSettingsViewModel; }
            set { this.installationMarinerSettingsViewModel = value; }
        }

        private StepInstallationMarinerViewModel installationMarinerViewModel;
        public StepInstallationMarinerViewModel InstallationMarinerViewModel 
        {
            get { return this.installationMarinerViewModel; }
            set { this.installationMarinerViewModel = value; }
        }

        private StepFinishViewModel finishViewModel;
        public StepFinishViewModel FinishViewModel 
        {
            get { return this.finishViewModel; }
            set { this.finishViewModel = value; }
        }

        private SetupSession _session;

        public SetupViewModel(SetupSession session = null)
        {
            _session = session;

            GoNextCommand = new DelegateCommand(this.OnGoNext);
            RepeatCommand = new DelegateCommand(this.OnRepeat);
            GoBackCommand = new DelegateCommand(this.OnGoBack);
            CancelCommand = new DelegateCommand(this.OnCancel);
            CloseCommand = new DelegateCommand(this.OnClose);

            Initialize();
            StartSetupMaster();
        }

        private void Initialize()
        {
            CurrentSetup = new Setup();
            LoadStepsViewModel();
            CreateScenario();
        }

        private void CreateScenario()
        {
            // The order of this array is the order in which the wizard walks the steps.
            Scenario = new SetupScenario(
                new StepViewModel[] 
                { 
                    HelloViewModel,
                    RegimeViewModel,
                    ServerClientViewModel,
                    InstallationComponentViewModel,
                    InstallationComponentResultViewModel,
                    InstallationMarinerSettingsViewModel,
                    InstallationMarinerViewModel,
                    FinishViewModel
                });
        }

        /// <summary>
        /// Each step gets the same CurrentSetup instance, so a choice made in one step is visible
        /// to all later ones.
        /// </summary>
        private void LoadStepsViewModel()
        {
            HelloViewModel = new StepHellowViewModel(CurrentSetup);

            RegimeViewModel = new StepRegimeViewModel(CurrentSetup);

            ServerClientViewModel = new StepServerClientViewModel(CurrentSetup);

            InstallationComponentViewModel = new StepInstallationComponentViewModel(CurrentSetup);

            InstallationComponentResultViewModel = new StepInstallationComponentResultViewModel(CurrentSetup);

            InstallationMarinerSettingsViewModel = new StepInstallationMarinerSettingsViewModel(CurrentSetup);

            InstallationMarinerViewModel = new StepInstallationMarinerViewModel(CurrentSetup);

            FinishViewModel = new StepFinishViewModel(CurrentSetup);
        }

        private void StartSetupMaster()
        {
            // If initialization fails, the wizard jumps straight to the Finish step.
            if (CurrentSetup.InitializeMarinerSystem(_session))
            {
                if (CurrentSetup.MarinerSystem.SystemInfo.IsSetupMode_ClientOnly)
                {
                    // A client-only system forces multi-user client mode and hides the regime and
                    // server/client steps.
                    CurrentSetup.Regime = RegimeType.ForMultiUsers;
                    CurrentSetup.Type = SetupType.Client;

                    RegimeViewModel.SetMissing(true);
                    ServerClientViewModel.SetMissing(true);
                }
                else if (_session != null)
                {
                    // A session type overrides a session regime target, because it is checked
                    // second. For example, "multi client" starts component installation and lands
                    // on the install-result step. A regime alone lands on the server/client step.
                    StepType? stepToGo = null;
                    if (_session.Regime != null)
                    {
                        CurrentSetup.Regime = _session.Regime.Value;
                        stepToGo = StepType.ServerClientSelection;
                    }
                    if (_session.Type != null)
                    {
                        CurrentSetup.Type = _session.Type.Value;
                        InstallationComponentViewModel.ExecuteStart();
                        stepToGo = StepType.AdditionalComponentsInstallResult;
                    }

                    if (stepToGo != null)
                    {
                        Scenario.GoToStep(stepToGo.Value);
                        // Returning here keeps GoFirstStep below from undoing the jump.
                        return;
                    }
                }
                Scenario.GoFirstStep();
            }
            else
                Scenario.GoFinishStep();
        }

        private void OnGoNext()
        {
            // This is recomputed every time the regime step is left. Going back and switching to
            // multi-user therefore shows the server/client step again.
            if (Scenario.CurrentStep.Type == StepType.RegimeSelection)
                ServerClientViewModel.SetMissing(CurrentSetup.Regime == RegimeType.ForSingleUser);
            // Throws if IsRequiredAdditionalComponentsInstalling has no value when leaving the
            // components step; reset on every pass like the flag above.
            if (Scenario.CurrentStep.Type == StepType.AdditionalComponents)
                InstallationComponentResultViewModel.SetMissing(!CurrentSetup.IsRequiredAdditionalComponentsInstalling.Value);

            Scenario.GoNextStep();
        }

        private void OnRepeat()
        {
            // Resets the result so a failed step can run again from the previous step.
            CurrentSetup.Result = SetupResult.Success;
            Scenario.GoBackStep();
        }

        private void OnGoBack()
        {
            Scenario.GoBackStep();
        }

        private void OnCancel()
        {
            cancelSetup();
        }

        private void OnClose()
        {
            // Mariner is launched only after a successful setup, and only when the finish step
            // asks for it.
            if (CurrentSetup.Result == SetupResult.Success && FinishViewModel.NeedLaunchMariner)
                SetupManager.LaunchMarinerSystem(CurrentSetup.MarinerSystem);

            if (OnCloseSetup != null)
                OnCloseSetup();
        }

        private void cancelSetup()
        {
            // Answering No leaves the wizard exactly as it was.
            if (MessageBox.Show(Resources.mConfirmCancel, Resources.txtCancel, MessageBoxButton.YesNo) == MessageBoxResult.No)
                return;

            // An earlier Error is kept, so cancelling never hides a failure.
            if (CurrentSetup.Result != SetupResult.Error) CurrentSetup.Result = SetupResult.Canceled;

            // A running background step is aborted first. Its callback then moves to Finish, so
            // the jump waits until the abort completes.
            if (Scenario.CurrentStep is StepBackgroundWorkerViewModel && Scenario.CurrentStep.IsWaiting)
                (Scenario.CurrentStep as StepBackgroundWorkerViewModel).AbortStepExecute(Scenario.GoFinishStep);
            else
                Scenario.GoFinishStep();
        }

        public void FinishBecauseOfError()
        {
            CurrentSetup.Result = SetupResult.Error;
            // This guard keeps the Finish step from being entered twice.
            if (Scenario.CurrentStep.Type != StepType.Finish)
                Scenario.GoFinishStep();
        }

        /// <summary>
        /// Returns true only on the Finish step. Elsewhere it may start the cancel prompt, and it
        /// always returns false, so the window stays open. A confirmed cancel moves to Finish, and
        /// a later close then succeeds.
        /// </summary>
        public bool TryClose()
        {
            if (Scenario.CurrentStep.Type == StepType.Finish)
                return true;
            else
            {
                // The prompt is skipped while a step is busy, unless that step allows cancelling
                // during installation.
                if(!Scenario.CurrentStep.IsWaiting || Scenario.CurrentStep.IsEnableCancelDuringInstallation)
                    cancelSetup();

                return false;
            }
        }
    }
}
