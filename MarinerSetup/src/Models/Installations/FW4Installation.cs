/*
 * Installation component that always reports itself as already installed and returns null for its
 * setup file, setup arguments and manual path.
 */
using BaseLib;

namespace MarinerSetup.Models.Installations
{
    class FW4Installation : InstallationComponent
    {
        public FW4Installation() : base(Settings.FW4SetupCaption) { }

        protected override bool checkIsAlreadyInstalled()
        {
            return true;
        }

        protected override string getSetupArguments()
        {
            return null;
        }

        protected override string getSetupFile()
        {
            return null;
        }

        public override string GetManualFilePath()
        {
            return null;
        }
    }
}
