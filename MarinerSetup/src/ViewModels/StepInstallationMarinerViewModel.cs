/*
 * Wizard step that runs the program installation in the background and uses InstallMariner's
 * result as the step result. The user cannot move on by hand, and the step declares GoNext as its
 * action after finishing.
 */
using BaseLib;
using MarinerSetup.Models;
using Microsoft.Practices.Prism.Commands;

namespace MarinerSetup.ViewModels
{
    class StepInstallationMarinerViewModel : StepBackgroundWorkerViewModel
    {        
        public override bool IsPossibleGoNext
        {
            get { return false; }
        }

        protected override ActionAfterStepFinish ActionAfterFinish
        {
            get { return ActionAfterStepFinish.GoNext; }
        }

        public StepInstallationMarinerViewModel(Setup installation)
            : base(StepType.MarinerInstall, installation)
        {
        }
               
        protected override bool executeStepDoing()
        {
            return CurrentSetup.InstallMariner();
        }

        protected override void abort()
        {
            // nothing
        }        
    }
}
