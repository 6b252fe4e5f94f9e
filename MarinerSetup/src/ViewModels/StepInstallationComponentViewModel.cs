using MarinerSetup.Models;

namespace MarinerSetup.ViewModels
{
    /// <summary>
    /// Compiles the components that the chosen type needs and checks which of them are installed.
    /// It stays on its page when done (the resume after a reboot starts it and moves on itself).
    /// </summary>
    class StepInstallationComponentViewModel : StepBackgroundWorkerViewModel
    {
        /// <summary>
        /// The checked components, for the page.
        /// </summary>
        public Setup Setup
        {
            get { return CurrentSetup; }
        }

        public override bool IsPossibleGoBack
        {
            get { return !IsWaiting; }
        }

        public override bool IsEnableCancelDuringInstallation
        {
            get { return true; }
        }

        public StepInstallationComponentViewModel(Setup installation)
            : base(StepType.AdditionalComponents, installation)
        {
        }

        protected override bool executeStepDoing()
        {
            CurrentSetup.CompileInstallationRequiredComponets();
            CurrentSetup.CheckRequiredComponentsForInstalled();
            return true;
        }

        /// <summary>
        /// The checks are short; the step ends when they have run.
        /// </summary>
        protected override void abort()
        {
            // nothing
        }
    }
}
