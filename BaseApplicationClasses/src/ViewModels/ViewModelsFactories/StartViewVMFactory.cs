/*
 * Builds start view models in two ways. One overload takes a known reason and license; the other
 * lets StartViewModel check and load the license itself, starting with NoReason.
 */
using BaseLib.Project_features.Lexcises;

namespace BaseApplicationClasses.ViewModels.ViewModelsFactories
{
    class StartViewVMFactory
    {
        public StartViewVMFactory()
        {
        }
        public StartViewModel Get(RequestReasons reason, Lexcise info,
            StartViewModel.ShowMainWindow onShowMainWindow, bool isShowShortVersionNumber)
        {
            return new StartViewModel(reason, info, onShowMainWindow, isShowShortVersionNumber);
        }
        public StartViewModel Get(StartViewModel.ShowMainWindow onShowMainWindow, bool isShowShortVersionNumber)
        {
            return new StartViewModel(onShowMainWindow, isShowShortVersionNumber);
        }
    }
}
