/*
 * Names the setup screens, from a greeting through component installation and settings to finish;
 * None marks no step.
 */
namespace MarinerSetup.ViewModels
{
    enum StepType
    {
        None,
        Hello,
        RegimeSelection,
        ServerClientSelection,
        AdditionalComponents,
        AdditionalComponentsInstallResult,
        MarinerSettings,
        MarinerInstall,
        Finish
    }
}
