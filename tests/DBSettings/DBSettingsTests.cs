/*
 * Tests DBSettings pieces that read the static AppManager state: the migration check, SQL script
 * loading from a package archive, saved connection settings and the database lock manager. The
 * constructor points AppManager's data path at a fresh temp folder and resets its info objects, so
 * anything a test saves lands there, and Dispose removes it. Membership in the "AppManager"
 * collection keeps these tests from running in parallel with others that change the same statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using BaseLib;
using BaseLib.Project_features;
using DBSettings.Services;
using DBSettings.Updating;
using DBSettings.Updating.Migration;
using Xunit;
using SettingsModule = DBSettings.Module;

namespace Tests.DBSettings
{
    [Collection("AppManager")]
    public class DBSettingsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "DBSettingsTests_" + Guid.NewGuid().ToString("N"));

        public DBSettingsTests()
        {
            Directory.CreateDirectory(_dir);
            AppManager.AppDataSubPath = _dir;
            AppManager.InitializeInfo = new InitializeInfo();
            AppManager.CommonInfo = new CommonProgrammInfo { ProgramName = "Prog", DeveloperCompanyName = "Dev" };
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// A migration that only reports a fixed DB version and does nothing when run.
        /// </summary>
        private class Migration : DBVersionMigration
        {
            private readonly int _version;
            public Migration(int version) { _version = version; }
            public override int DBVersion { get { return _version; } }
            protected override void Up() { }
        }

        /// <summary>
        /// Sets the required start version and registers a migration provider, or passes none when
        /// the list is null. It then calls the private static testMigrations check through
        /// reflection and returns its answer.
        /// </summary>
        private static bool MigrationsReach(int required, List<DBVersionMigration> migrations)
        {
            AppManager.CommonInfo.DBVersionStart = required;
            SettingsModule.InitializeReloadMethod(null, null, migrations == null ? null : (SettingsModule.GetProjectMigration)(() => migrations), null, null);
            return (bool)typeof(SettingsModule).GetMethod("testMigrations", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void Module_MigrationCheckNeedsAMigrationUpToTheRequiredVersion()
        {
            // With 6 required, a highest version of 5 fails, 7 passes, exactly 6 passes and an
            // empty list fails. With 0 required, an empty list passes, and with no provider at all
            // the check passes too.
            Assert.False(MigrationsReach(6, new List<DBVersionMigration> { new Migration(5), new Migration(3) }));
            Assert.True(MigrationsReach(6, new List<DBVersionMigration> { new Migration(7), new Migration(5) }));
            Assert.True(MigrationsReach(6, new List<DBVersionMigration> { new Migration(6) }));
            Assert.False(MigrationsReach(6, new List<DBVersionMigration>()));
            Assert.True(MigrationsReach(0, new List<DBVersionMigration>()));
            Assert.True(MigrationsReach(6, null));
        }

        [Fact]
        public void SQLScript_SplitsTheScriptFileOnGoLines()
        {
            string archive = Path.Combine(_dir, "package.smu");
            string scriptFile = Path.Combine(_dir, "Script1.sql");
            // The file is written in code page 1251, and the Cyrillic text must come back intact.
            // Lines that trim to GO or go end a query, nothing between two such lines makes a
            // query, and the mixed-case Go line stays as query text. Each kept line gets " \n"
            // appended, and the last query needs no closing separator.
            File.WriteAllText(scriptFile, "CREATE TABLE A(x int)\r\nGO\r\n\r\n go \r\nSELECT 'Привет'\r\ngo\r\nGo\r\nSELECT 2", Encoding.GetEncoding(1251));
            ZipManager.CreateArchiveFromFiles(archive, new List<string> { scriptFile });

            // The archive entry is Script1.sql while the XML names script1.sql, so the lookup must
            // ignore case. The DB element becomes UsedDB.
            var script = SQLScript.LoadScriptFromXElement(XElement.Parse("<Script><fileName>script1.sql</fileName><DB>Main</DB></Script>"), archive);

            Assert.Equal(new[] { "CREATE TABLE A(x int) \n", "SELECT 'Привет' \n", "Go \nSELECT 2 \n" }, script.Queries);
            Assert.Equal("Main", script.UsedDB);
            // A file name that is not in the archive must throw exactly Exception, because
            // Assert.Throws does not accept derived types.
            Assert.Throws<Exception>(() => SQLScript.LoadScriptFromXElement(XElement.Parse("<Script><fileName>none.sql</fileName></Script>"), archive));
        }

        [Fact]
        public void SavedConnectionSettings_SavesTheFileAndReadsItBack()
        {
            // Connection strings are resolved through ConnectionManager, and the PMS module is set
            // up for Main_SHIP so that the connection string checked at the end can be built.
            DBServices.DB.GetConnectionFromDbName += ConnectionManager.GetDBConnectionString;
            DBServices.Module.InitializePMS("Main_SHIP");
            Directory.CreateDirectory(AppManager.CommonAppDirWithoutVersion);

            SavedConnectionSettings.Save("server1", "INST", "user1", "pass1");
            Assert.True(File.Exists(Path.Combine(AppManager.CommonAppDirWithoutVersion, "Settings.xml")));

            // Saving only a server name changes the server and keeps the instance, login and
            // password from the earlier save. Refresh then rereads the saved values.
            SavedConnectionSettings.Save("server2");
            SavedConnectionSettings.Refresh();

            Assert.Equal("server2", SavedConnectionSettings.ServerName);
            Assert.Equal("INST", SavedConnectionSettings.InstanceName);
            Assert.Equal("user1", SavedConnectionSettings.Login);
            Assert.Equal("pass1", SavedConnectionSettings.Password);
            // No long timeout was ever given, so LongTimeOut reads as CONNECTION_TIME_OUT.
            Assert.Equal(ConnectionManager.CONNECTION_TIME_OUT, SavedConnectionSettings.LongTimeOut);
            // Server and instance combine into the data source as server\instance.
            Assert.Equal("server2\\INST", new System.Data.SqlClient.SqlConnectionStringBuilder(ConnectionManager.GetDBConnectionString("Main_SHIP")).DataSource);
        }

        [Fact]
        public void DatabaseBlockManager_DoesNotTouchTheLockUpToVersion18()
        {
            // Built with 18, every block and unblock call reports success, no operation is current
            // and no lock state reads as set.
            var manager = new DatabaseBlockManager(18);

            Assert.True(manager.BlockDatabaseForUpdate());
            Assert.True(manager.UnBlockDatabaseForUpdate());
            Assert.True(manager.UnBlockDatabase());
            Assert.Equal(DBServices.BlockData.ParallelOperationType.Operation_Unknown, manager.GetCurrentOperaion());
            Assert.False(DatabaseBlockManager.IsBlockedForUpdate(18));
            Assert.False(DatabaseBlockManager.IsBlockedBySomeOperation(18));
            Assert.False(DatabaseBlockManager.IsWorkStopped(18));
        }
    }
}
