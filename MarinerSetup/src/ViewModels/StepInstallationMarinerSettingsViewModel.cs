/*
 * Binds the settings page to the MarinerSystem of the shared Setup. The folder and the single- or
 * multi-user choice are read from it and written straight back to it, and Next is offered only
 * while a folder is entered.
 */
using MarinerSetup.Models;
using MarinerSetup.Models.Installations;

namespace MarinerSetup.ViewModels
{
    /// <summary>
    /// The installation folder and whether the program is installed for the current user or for all.
    /// </summary>
    class StepInstallationMarinerSettingsViewModel : StepViewModel
    {
        public string InstallingPath
        {
            get { return CurrentSetup.MarinerSystem.InstallingPath; }
            set
            {
                CurrentSetup.MarinerSystem.InstallingPath = value;
                RaisePropertyChanged(() => InstallingPath);
                // The folder decides IsPossibleGoNext, so the window must re-read the button
                // states after each change or Next would keep its old state.
                RaisePossibilitiesChanged();
            }
        }

        public bool IsForAllUsers
        {
            get { return CurrentSetup.MarinerSystem.SingleMultiUser == SingleMultiUserInstallation.MultiUser; }
            set
            {
                CurrentSetup.MarinerSystem.SingleMultiUser = value ? SingleMultiUserInstallation.MultiUser : SingleMultiUserInstallation.SingleUser;
                RaisePropertyChanged(() => IsForAllUsers);
            }
        }

        public override bool IsPossibleGoBack
        {
            get { return true; }
        }

        public override bool IsPossibleGoNext
        {
            // A path of spaces only counts as empty, while Back stays allowed whatever the folder
            // holds.
            get { return !string.IsNullOrWhiteSpace(InstallingPath); }
        }

        public StepInstallationMarinerSettingsViewModel(Setup installation)
            : base(StepType.MarinerSettings, installation)
        {
        }
    }
}
