/*
 * Exercises three BaseLib pieces against real files in a temporary folder that belongs to one test
 * instance: version parsing and comparison, saving and reloading setup parameters keyed by module
 * and version, and reading update packages. xUnit builds a fresh instance for each test, so the
 * constructor creates a unique folder and Dispose deletes it recursively, along with everything
 * the test wrote. The package test builds its archives through MakePackage, and the hash check
 * depends on the order in which that helper zips and hashes the entries.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using BaseLib;
using BaseLib.Project_features;
using BaseLib.Project_features.ProgramUpdates;
using Xunit;

namespace Tests.BaseLib
{
    public class BaseLibTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format gives 32 hex digits with no dashes, so concurrent and repeated
        /// runs get separate folders.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "BaseLibTests_" + Guid.NewGuid().ToString("N"));

        public BaseLibTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ProgramVersionComparer_ComparesNumberByNumber()
        {
            var comparer = new ProgramVersionComparer();

            // Parts compare as numbers, not as text: 10 beats 9 in the third place even though
            // "10" sorts before "9" as a string. The string and integer constructors must also
            // agree.
            Assert.True(comparer.Compare(new ProgramVersion("1.0.10"), new ProgramVersion(1, 0, 9)) > 0);
            Assert.True(comparer.Compare(new ProgramVersion(1, 9, 9), new ProgramVersion(2, 0, 0)) < 0);
            // A missing third part counts as zero here, so "1.2" equals 1.2.0.
            Assert.Equal(0, comparer.Compare(new ProgramVersion("1.2"), new ProgramVersion(1, 2, 0)));
            Assert.Equal("2.1.4", new ProgramVersion("2.1.4").ToString());
            // A part that is not a number leaves Numbers empty rather than keeping the parts
            // around it.
            Assert.Empty(new ProgramVersion("1.x.2").Numbers);
        }

        [Fact]
        public void SetupParameters_SavedLanguageIsReadBackUnderEverySpelling()
        {
            var parameters = new SetupParameters { SetupLanguageID = (int)LanguageTypes.Russian };

            // The save is keyed by folder, module and version string, and the load below must pass
            // the same three to find it.
            Assert.True(SetupParametersManager.SaveSetupParameters(parameters, _dir, CommonProgrammInfo.TypeModule.Ship, "1.0.5"));

            var read = SetupParametersManager.LoadSetupParameters(_dir, CommonProgrammInfo.TypeModule.Ship, "1.0.5");
            // The value is saved as Russian and compared as RU, so the enum comparison holds only
            // if both members carry the same number.
            Assert.Equal(LanguageTypes.RU, (LanguageTypes)read.SetupLanguageID);
            // Same folder and version but another module finds nothing and returns null.
            Assert.Null(SetupParametersManager.LoadSetupParameters(_dir, CommonProgrammInfo.TypeModule.Company, "1.0.5"));
        }

        [Fact]
        public void UpdatePackage_InfoAndMsiAreRead_AndHashRefusesChangedContent()
        {
            // A null hash makes MakePackage write the hash it computes over the package itself.
            var good = MakePackage("good.upd", null);
            var info = UpdateInfoManager.GetUpdateInfo(good);
            var msi = Path.Combine(_dir, "out", "setup.msi");

            Assert.Equal("3.2.1", info.Version);
            Assert.True(UpdateInfoManager.CheckHash(good));
            // Nothing here creates the out folder, so SaveMSIToDirectory must create it before
            // writing the MSI entry's content there.
            Assert.True(UpdateInfoManager.SaveMSIToDirectory(good, msi));
            Assert.Equal("msi", File.ReadAllText(msi));

            // The package contents are the same, but a fixed hash text stands in place of the
            // computed one, and the check must fail.
            Assert.False(UpdateInfoManager.CheckHash(MakePackage("bad.upd", "0000")));
        }

        /// <summary>
        /// Builds a package archive with the given name in the test folder and returns its path. A
        /// null hash writes the computed hash; any other value is written as given.
        /// </summary>
        private string MakePackage(string name, string hash)
        {
            var files = Path.Combine(_dir, name + "_files");
            Directory.CreateDirectory(files);
            var infoFile = Path.Combine(files, UpdateInfoManager.UPDATE_INFO_ENTRY);
            var msiFile = Path.Combine(files, UpdateInfoManager.MSI_ENTRY);
            var hashFile = Path.Combine(files, UpdateInfoManager.HASH_ENTRY);
            using (var stream = File.Create(infoFile))
                new XmlSerializer(typeof(UpdateInfo)).Serialize(stream, new UpdateInfo { ProjectName = "P", ModuleId = 1, Version = "3.2.1" });
            File.WriteAllText(msiFile, "msi");

            var path = Path.Combine(_dir, name);
            ZipManager.CreateArchiveFromFiles(path, new List<string> { infoFile, msiFile });
            // The hash is taken over the archive as it stands with only the info and MSI entries,
            // before the hash entry exists. The archive is then built again at the same path with
            // all three entries.
            File.WriteAllText(hashFile, hash ?? UpdateInfoManager.ComputeHash(path));
            ZipManager.CreateArchiveFromFiles(path, new List<string> { infoFile, msiFile, hashFile });
            return path;
        }
    }
}
