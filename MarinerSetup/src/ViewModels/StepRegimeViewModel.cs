/*
 * Regime selection step of the setup wizard. From this step the user can always go back.
 */
using BaseLib;
using MarinerSetup.Properties;
using MarinerSetup.Models;

namespace MarinerSetup.ViewModels
{
    class StepRegimeViewModel : StepViewModel
    {
        public override bool IsPossibleGoBack
        {
            get { return true; }
        }

        public StepRegimeViewModel(Setup installation) : base(StepType.RegimeSelection,  installation) {    }
    }
}
