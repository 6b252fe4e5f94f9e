using System;
using System.Runtime.InteropServices;
using BaseLib;

namespace MarinerSetup.Models.InstalledProduct
{
    /// <summary>
    /// Products registered with Windows Installer, found and removed by their product code.
    /// </summary>
    static class InstalledProduct
    {
        // INSTALLSTATE_DEFAULT: the product is installed for the current user or the machine.
        private const int INSTALLSTATE_DEFAULT = 5;

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiQueryProductState(string szProduct);

        public static bool IsInstalled(string productCode)
        {
            return MsiQueryProductState(productCode) == INSTALLSTATE_DEFAULT;
        }

        /// <summary>
        /// Runs "msiexec /x" silently. A product that is not installed counts as removed; a removal
        /// that asks for a reboot counts as done.
        /// </summary>
        public static bool UninstallProduct(string productCode)
        {
            if (!IsInstalled(productCode))
                return true;

            using (Installer installer = new Installer())
            {
                installer.Install(String.Format("/x {0} /qn", productCode), "msiexec.exe");

                AppManager.WriteLog(String.Format("Uninstalling product {0} exited with code {1}.", productCode, installer.ExitCode));

                return installer.ExitCode == 0 || installer.ExitCode == 3010 || installer.ExitCode == 1641;
            }
        }
    }
}
