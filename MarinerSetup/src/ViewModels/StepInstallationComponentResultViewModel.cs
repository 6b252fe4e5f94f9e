using System.Collections.Generic;
using System.Linq;
using MarinerSetup.Models;

namespace MarinerSetup.ViewModels
{
    /// <summary>
    /// Installs the missing components and lists each with its result and its manual.
    /// </summary>
    class StepInstallationComponentResultViewModel : StepBackgroundWorkerViewModel
    {
        private List<InstalledComponentResultViewModel> _Components;

        public List<InstalledComponentResultViewModel> Components
        {
            get { return _Components; }
            private set
            {
                _Components = value;
                RaisePropertyChanged(() => Components);
            }
        }

        /// <summary>
        /// Next only once every component is installed (a failure stays here: Repeat or Cancel).
        /// </summary>
        public override bool IsPossibleGoNext
        {
            get { return base.IsPossibleGoNext && CurrentSetup.Result != SetupResult.Error; }
        }

        public StepInstallationComponentResultViewModel(Setup installation)
            : base(StepType.AdditionalComponentsInstallResult, installation)
        {
        }

        protected override bool executeStepDoing()
        {
            Components = CurrentSetup.RequiredInstallComponentList.Select(c => new InstalledComponentResultViewModel(c)).ToList();

            return CurrentSetup.InstallAdditionalComponents();
        }

        /// <summary>
        /// A running setup file is not stopped; the step ends when it exits.
        /// </summary>
        protected override void abort()
        {
            // nothing
        }
    }
}
