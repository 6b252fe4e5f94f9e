/*
 * Builds license request view models for the start window from a request reason and program info.
 */
using BaseLib.Project_features.Lexcises;

namespace BaseApplicationClasses.ViewModels.ViewModelsFactories
{
    class LicenseRequestVMFactory
    {
        public LicenseRequestVMFactory()
        {
        }
        public LicenseRequestViewModel Get(RequestReasons reason, ProgramInfoViewModel progInfoVM)
        {
            return new LicenseRequestViewModel(reason, progInfoVM);
        }
    }
}
