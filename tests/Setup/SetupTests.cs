/*
 * Drives the installer model and the setup wizard view model. One test sends a setup through the
 * autorun argument list and back. Another shows that a setup with no package info ends in error.
 * The rest write package info into a temporary folder, make that folder current, and step the
 * wizard forward, polling steps that are still waiting. The current directory, UI cultures and
 * synchronization context belong to the whole process, so each is saved first and restored in a
 * finally block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using BaseLib;
using BaseLib.Project_features;
using MarinerSetup.Models;
using MarinerSetup.ViewModels;
using Xunit;

namespace Tests.Setup
{
    public class SetupTests
    {
        [Fact]
        public void ResumeAfterReboot_ArgumentsOfTheAutorunShortcutReadBackToTheSameSession()
        {
            // Both the thread's UI culture and the default for new threads are saved, because the
            // language switch below is undone in finally.
            var culture = Thread.CurrentThread.CurrentUICulture;
            var defaultCulture = CultureInfo.DefaultThreadCurrentUICulture;
            try
            {
                LanguageHelper.SetLanguage(LanguageTypes.Russian);
                var setup = new MarinerSetup.Models.Setup { Regime = RegimeType.ForMultiUsers, Type = SetupType.Client };

                // CreateArgs turns the setup into the arguments of the autorun shortcut, and
                // ProcessArgs parses them back. Language, regime and type must survive the round
                // trip.
                var session = SetupSessionManager.ProcessArgs(SetupSessionManager.CreateArgs(setup).ToArray());

                Assert.Equal(LanguageTypes.Russian, session.LaguageValue);
                Assert.Equal(RegimeType.ForMultiUsers, session.Regime);
                Assert.Equal(SetupType.Client, session.Type);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                CultureInfo.DefaultThreadCurrentUICulture = defaultCulture;
            }
        }

        [Fact]
        public void MissingPackageInfo_EndsInErrorAndFinishSavesNoParameters()
        {
            var setup = new MarinerSetup.Models.Setup();

            // With no package info, initialisation fails and the result becomes Error. Saving the
            // parameters after the log package is made still returns false.
            Assert.False(setup.InitializeMarinerSystem());
            Assert.Equal(SetupResult.Error, setup.Result);

            setup.CreateResultLogPackage();
            Assert.False(setup.SaveSetupParameters());
        }

        /// <summary>
        /// Runs the wizard over a package info file written into a temporary setup folder.
        /// </summary>
        private static void WithPackage(bool clientOnly, Action<SetupViewModel> walk)
        {
            // A random name under the temp folder keeps runs apart, and the whole folder is
            // deleted at the end.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string cwd = Directory.GetCurrentDirectory();
            var context = SynchronizationContext.Current;
            try
            {
                SynchronizationContext.SetSynchronizationContext(null);
                Directory.CreateDirectory(Path.Combine(dir, "SetupFiles", "MarinerSystem"));
                // The folder becomes current before the package info is saved and the view model
                // is built. The old directory is restored before the delete, so the folder is no
                // longer current when it is removed.
                Directory.SetCurrentDirectory(dir);
                // The info names the first known project and a standalone module. Its client-only
                // flag is the one value the step-order tests vary.
                MarinerLoader.SaveMarinerInfo(new ProgramInitialization
                {
                    Project = ProjectVariants.Projects.First().ProjectType.ToString(),
                    Module = (int)CommonProgrammInfo.TypeModule.Independent_AdministrationPersonalPC,
                    Version = "1.0.0",
                    IsSetupMode_ClientOnly = clientOnly,
                    ProductCode = "{00000000-0000-0000-0000-000000000000}"
                });

                walk(new SetupViewModel());
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
                SynchronizationContext.SetSynchronizationContext(context);
                Directory.Delete(dir, true);
            }
        }

        private static StepType Next(SetupViewModel vm)
        {
            // Runs the command, then polls the current step every 10 ms while it is waiting, at
            // most 1000 times (about 10 seconds). It returns the step's type even if the step is
            // still waiting by then.
            vm.GoNextCommand.Execute();
            var step = vm.Scenario.CurrentStep;
            for (int i = 0; step.IsWaiting && i < 1000; i++)
                Thread.Sleep(10);
            return step.Type;
        }

        [Fact]
        public void StepOrder_SingleUserSkipsTypeSelection_MultiUserClientSkipsComponentInstall()
        {
            WithPackage(false, vm =>
            {
                Assert.Equal(StepType.Hello, vm.Scenario.CurrentStep.Type);
                Assert.Equal(StepType.RegimeSelection, Next(vm));
                // Single-user skips the server-or-client choice and sets the type to Server.
                vm.CurrentSetup.Regime = RegimeType.ForSingleUser;
                Assert.Equal(StepType.AdditionalComponents, Next(vm));
                Assert.Equal(SetupType.Server, vm.CurrentSetup.Type);

                // After going back to the regime step, multi-user shows the server-or-client
                // choice.
                vm.GoBackCommand.Execute();
                vm.CurrentSetup.Regime = RegimeType.ForMultiUsers;
                Assert.Equal(StepType.ServerClientSelection, Next(vm));
                vm.CurrentSetup.Type = SetupType.Client;
                Assert.Equal(StepType.AdditionalComponents, Next(vm));
                // A client needs only the framework, which counts as installed.
                Assert.Equal(StepType.MarinerSettings, Next(vm));
            });
        }

        [Fact]
        public void StepOrder_ClientOnlyPackageGoesFromHelloToComponents()
        {
            WithPackage(true, vm =>
            {
                // A client-only package goes from Hello straight to components, with regime and
                // type already set to a multi-user client.
                Assert.Equal(StepType.AdditionalComponents, Next(vm));
                Assert.Equal(RegimeType.ForMultiUsers, vm.CurrentSetup.Regime);
                Assert.Equal(SetupType.Client, vm.CurrentSetup.Type);
            });
        }
    }
}
