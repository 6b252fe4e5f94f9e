/*
 * Pairs an installation component with a command that asks SetupManager to open manual
 * installation for that component.
 */
using MarinerSetup.Models.Installations;
using Microsoft.Practices.Prism.Commands;

namespace MarinerSetup.ViewModels
{
    class InstalledComponentResultViewModel
    {
        public InstallationComponent Component { get; private set; }
        
        public DelegateCommand OpenManualCommand { get; private set; }

        public InstalledComponentResultViewModel(InstallationComponent component)
        {
            OpenManualCommand = new DelegateCommand(OnManual);

            Component = component;
        }

        private void OnManual()
        {
            SetupManager.OpenManualComponentInstallation(Component);
        }
    }
}
