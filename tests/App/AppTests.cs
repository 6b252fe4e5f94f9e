/*
 * Tests the start checks of the application base classes against a fresh temporary data folder:
 * checking the licence, picking an update package and writing a licence request. xUnit creates one
 * instance per test, and its constructor points the static AppManager at a new random folder and
 * describes a Ship-module client with installation id 42. Dispose clears that path and deletes the
 * folder. The helpers build the files on disk with XmlSerializer and ZipManager, and the private
 * update check is reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using BaseApplicationClasses.Helpers;
using BaseApplicationClasses.Helpers.Lexcises;
using BaseApplicationClasses.ViewModels;
using BaseLib;
using BaseLib.Project_features;
using BaseLib.Project_features.Lexcises;
using BaseLib.Project_features.ProgramUpdates;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The start checks of BaseApplicationClasses over a temporary application data folder (AppManager is static: one class, run in turn).
    /// </summary>
    public class AppTests : IDisposable
    {
        /// <summary>
        /// A random name per instance, so tests do not share licence or update files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public AppTests()
        {
            Directory.CreateDirectory(_dir);
            AppManager.AppDataSubPath = _dir;
            AppManager.InitializeInfo = new InitializeInfo { InstallationId = 42 };
            // A new CommonProgrammInfo for each test, so the name and project changes made by the
            // client test do not carry over to the others.
            AppManager.CommonInfo = new CommonProgrammInfo
            {
                ProgramName = "Client",
                ProgramNameForUpdating = "Client",
                Module = CommonProgrammInfo.TypeModule.Ship,
                Version = new ProgramVersion(1, 0)
            };
        }

        public void Dispose()
        {
            AppManager.AppDataSubPath = string.Empty;
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// A licence with a signature that is not its own (or no readable signature at all).
        /// </summary>
        private static void WriteLicence(string licDir, bool unreadableSignature)
        {
            Directory.CreateDirectory(licDir);
            using (var stream = File.Create(Path.Combine(licDir, "License")))
                new XmlSerializer(typeof(Lexcise)).Serialize(stream, new Lexcise());
            // With unreadableSignature the file is a single byte and not XML. Otherwise it is a
            // well-formed Signature whose content was not made from this licence.
            using (var stream = File.Create(Path.Combine(licDir, "Signature")))
                if (unreadableSignature)
                    stream.WriteByte(1);
                else
                    new XmlSerializer(typeof(Signature)).Serialize(stream, new Signature { Content = new byte[] { 1, 2, 3 } });
        }

        [Fact]
        public void CheckAndSetData_WithoutLicence_GivesFirstTime()
        {
            // A fresh folder holds no licence, so the check reports a first start and gives no
            // licence object.
            Assert.Equal(RequestReasons.FirstTime, BaseHelper.CheckAndSetData(out Lexcise info));
            Assert.Null(info);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CheckAndSetData_SignatureThatDoesNotVerify_GivesIncorrectSignature(bool unreadableSignature)
        {
            // A wrongly signed signature and an unreadable one must both end as
            // IncorrectSignature, not as an exception or as FirstTime.
            WriteLicence(LexciseLoadManager.PathToLexciseDir, unreadableSignature);

            Assert.Equal(RequestReasons.IncorrectSignature, BaseHelper.CheckAndSetData(out Lexcise info));
            Assert.Null(info);
        }

        [Fact]
        public void CheckAndSetData_OnClient_CopiesTheLicenceOfTheOtherProductBeforeCheckingIt()
        {
            AppManager.CommonInfo.ProgramName = "MARINOS";
            AppManager.CommonInfo.Projects.Add(CommonProgrammInfo.ProjectName.Client);
            // The licence is written only into the other product's folder under the data path. A
            // Signature found afterwards in the checked folder shows it was copied there before
            // the check rejected it.
            WriteLicence(Path.Combine(_dir, "Planned Maintenance System", "Lic"), false);

            Assert.Equal(RequestReasons.IncorrectSignature, BaseHelper.CheckAndSetData(out Lexcise info));
            Assert.True(File.Exists(Path.Combine(LexciseLoadManager.PathToLexciseDir, "Signature")));
        }

        [Fact]
        public void CheckUpdates_PicksTheLastMatchingPackageInTheUpdateFolder()
        {
            var folder = Path.Combine(_dir, "updates");
            new SUS_Settings { Port = 8000, UpdateFolder = folder }.Save();
            // Only files ending in this project and module's extension count, so the 9.9 zip must
            // be passed over despite its higher version, leaving 1.2 ahead of 1.1.
            var extension = UpdateInfoManager.GetFileExtension("Client", (int)CommonProgrammInfo.TypeModule.Ship);
            WritePackage(Path.Combine(folder, "Client_1.1." + extension), "1.1");
            WritePackage(Path.Combine(folder, "Client_1.2." + extension), "1.2");
            WritePackage(Path.Combine(folder, "Client_9.9.zip"), "9.9");

            var checkUpdates = typeof(UpdateProgramHelper).GetMethod("CheckUpdates", BindingFlags.NonPublic | BindingFlags.Static);
            // The method has one by-reference parameter, and reflection writes the chosen package
            // path back into args[0].
            var args = new object[] { null };
            Assert.True((bool)checkUpdates.Invoke(null, args));
            Assert.Equal(Path.Combine(folder, "Client_1.2." + extension), args[0]);
        }

        private void WritePackage(string path, string version)
        {
            var content = Path.Combine(_dir, Path.GetRandomFileName());
            Directory.CreateDirectory(content);
            var files = new List<string>
            {
                Path.Combine(content, UpdateInfoManager.UPDATE_INFO_ENTRY),
                Path.Combine(content, UpdateInfoManager.MSI_ENTRY)
            };
            using (var stream = File.Create(files[0]))
                new XmlSerializer(typeof(UpdateInfo)).Serialize(stream, new UpdateInfo { ProjectName = "Client", ModuleId = (int)CommonProgrammInfo.TypeModule.Ship, Version = version });
            File.WriteAllText(files[1], "msi " + version);
            // The hash is taken over this two-entry archive. The archive is then built again at
            // the same path with the hash file as a third entry, so the stored hash does not cover
            // itself.
            ZipManager.CreateArchiveFromFiles(path, files);
            files.Add(Path.Combine(content, UpdateInfoManager.HASH_ENTRY));
            File.WriteAllText(files[2], UpdateInfoManager.ComputeHash(path));
            ZipManager.CreateArchiveFromFiles(path, files);
        }

        [Fact]
        public void LicenceRequestFile_HoldsTheEnteredDataAndTheComputerData()
        {
            // The installation id 42 and the Ship module checked below come from the constructor's
            // AppManager setup, not from this view model.
            var vm = new LicenseRequestViewModel(RequestReasons.Overdue, new ProgramInfoViewModel(false));
            vm.LexRequst.CompanyName = "Company";
            vm.LexRequst.VesselName = "Vessel";
            vm.LexRequst.VesselNumber = "1234567";
            var path = Path.Combine(_dir, "request.licr");

            Assert.True(LexciseRequestManager.SaveLexciseRequest(vm.LexRequst.LexciseRequest, path));

            LexciseRequest saved;
            using (var stream = File.OpenRead(path))
                saved = (LexciseRequest)new XmlSerializer(typeof(LexciseRequest)).Deserialize(stream);
            Assert.True(vm.IsShipModule);
            Assert.Equal(42, saved.PublicData.InstallationId);
            Assert.Equal("Company", saved.PublicData.CompanyName);
            Assert.Equal("Vessel", saved.PublicData.VesselName);
            Assert.Equal("1234567", saved.PublicData.VesselNumber);
            Assert.Equal((int)RequestReasons.Overdue, saved.RequestData.Reason);
            // The computer data is not entered by the user: it comes from the machine, so it is
            // compared with NetworkManager and with the inner request rather than with fixed
            // values.
            Assert.Equal(NetworkManager.GetHostName(), saved.RequestData.ComputerName);
            RequestInfo content;
            // RequestContent holds a second XML document, a RequestInfo, whose machine fields and
            // reason must match the outer request data.
            using (var stream = new MemoryStream(saved.RequestContent))
                content = (RequestInfo)new XmlSerializer(typeof(RequestInfo)).Deserialize(stream);
            Assert.Equal(saved.RequestData.CpuId, content.CpuId);
            Assert.Equal(saved.RequestData.ProductId, content.ProductId);
            Assert.Equal((int)RequestReasons.Overdue, content.Reason);
        }
    }
}
