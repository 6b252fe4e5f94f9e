/*
 * Defines enums for installation state: single- or multi-user scope, whether a component is
 * present, automatic or manual installation, and the outcome of an attempt.
 */
namespace MarinerSetup.Models.Installations
{
    using BaseLib;
    using BaseLib.OS;
    using System.Security.Principal;

    public enum SingleMultiUserInstallation
    {
        SingleUser,
        MultiUser
    }

    enum ComponetState
    {
        NotYetInstalled,
        AlreadyInstalled
    }

    enum InstallationType
    {
        None,
        Auto,
        Manual
    }

    enum InstallationResult
    {
        /// <summary>
        /// None means no attempt was made. Setup treats None and CanceledByUser alike when choosing
        /// which logs to package.
        /// </summary>
        None,
        Installing,
        SuccessfullyInstalled,
        RebootRequired,
        FailedInstalled,
        CanceledByUser
    }
}
