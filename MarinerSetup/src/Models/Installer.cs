/*
 * Runs a setup executable through the shell with the given arguments and blocks the calling thread
 * until it exits. A null file path throws before any process starts.
 */
using System;
using System.Diagnostics;
using MarinerSetup.Properties;
using BaseLib;

namespace MarinerSetup.Models
{
    /// <summary>
    /// Управляет запуском инсталяций SQL-сервера и прочих программ
    /// </summary>
    internal class Installer : Process
    {
        public delegate void InstallationExited(Installer installer);

        public void Install(string setupArguments, string setupFile)
        {
            if (setupFile == null) throw new Exception("Setup file not found in folder");

            StartInfo = new ProcessStartInfo(setupFile, setupArguments);
            StartInfo.UseShellExecute = true;

            Start();
            WaitForExit();
        }
    }
}
