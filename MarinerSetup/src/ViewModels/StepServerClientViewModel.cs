/*
 * View model for the server/client selection step; it only ties the shared Setup to the
 * ServerClientSelection step type and always allows going back.
 */
using BaseLib;
using MarinerSetup.Models;
using Microsoft.Practices.Prism.Commands;
using System.ServiceProcess;
using System.Windows;

namespace MarinerSetup.ViewModels
{
    class StepServerClientViewModel : StepViewModel
    {
        public override bool IsPossibleGoBack
        {
            get { return true; }
        }

        public StepServerClientViewModel(Setup installation)
            : base(StepType.ServerClientSelection, installation)
        {
        }
    }
}
