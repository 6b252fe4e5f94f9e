/*
 * Hello step of the setup wizard, which only binds StepType.Hello to the setup.
 */
using BaseLib;
using MarinerSetup.Models;
using MarinerSetup.Properties;

namespace MarinerSetup.ViewModels
{
    class StepHellowViewModel : StepViewModel
    {
        public StepHellowViewModel(Setup installation) : base(StepType.Hello, installation) { }
    }
}
