/*
 * Drives CommonData.CheckDBState without a database by building the object with its constructor
 * skipped and a bare entity row set in by reflection. Create fills in the stored module, program
 * version, work status and DB version, and Program describes the running program. Each assertion
 * changes one input away from a passing case, which pins down which DBStates value is returned
 * first.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using BaseLib;
using DBServices;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// CheckDBState on the single C_CommonData row, built here without a context (the constructor
    /// reads the row from the database).
    /// </summary>
    public class CommonDataTests
    {
        private static CommonData Create(CommonProgrammInfo.TypeModule? module, ProgramVersion version, bool? workStatus, int dbVersion)
        {
            // GetUninitializedObject runs no constructor, so every field, including the one for
            // the entity row, starts at its default.
            var data = (CommonData)FormatterServices.GetUninitializedObject(typeof(CommonData));
            // The row type is internal, so it is found by name and created through its non-public
            // constructor, which the true argument allows.
            var row = Activator.CreateInstance(typeof(CommonData).Assembly.GetType("DBServices.EDM.C_CommonData"), true);
            // _entityObj is declared two levels up the hierarchy, and it is set first, before any
            // of the property assignments below.
            typeof(CommonData).BaseType.BaseType.GetField("_entityObj", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(data, row);
            data.ProgramModule = module;
            data.ProgramVersion = version;
            data.DBUpdatesProgramWorkStatus = workStatus;
            data.DBVersion = dbVersion;
            return data;
        }

        private static CommonProgrammInfo Program(CommonProgrammInfo.TypeModule module, ProgramVersion version, int dbVersionStart) =>
            new CommonProgrammInfo { Module = module, Version = version, DBVersionStart = dbVersionStart };

        [Fact]
        public void CheckDBState_NamesTheFirstFailingCondition()
        {
            var program = Program(CommonProgrammInfo.TypeModule.PMS, new ProgramVersion(2, 1, 0), 10);

            // Trace: here the DB belongs to Company while the program is PMS. The next line keeps
            // the module but stores 2.2.0, above the program's 2.1.0. Then the work status is
            // null. Last, DB version 9 is below the required start of 10.
            Assert.Equal(DBStates.NotForThisProgram, Create(CommonProgrammInfo.TypeModule.Company, new ProgramVersion(2, 1, 0), true, 10).CheckDBState(program));
            Assert.Equal(DBStates.OldProgramVersion, Create(CommonProgrammInfo.TypeModule.PMS, new ProgramVersion(2, 2, 0), true, 10).CheckDBState(program));
            Assert.Equal(DBStates.IncorrectDB, Create(CommonProgrammInfo.TypeModule.PMS, new ProgramVersion(2, 1, 0), null, 10).CheckDBState(program));
            Assert.Equal(DBStates.MigrationWasNotDone, Create(CommonProgrammInfo.TypeModule.PMS, new ProgramVersion(2, 1, 0), true, 9).CheckDBState(program));
        }

        [Fact]
        public void CheckDBState_ActualDatabaseIsClaimedByTheModuleAndRaisedToTheProgramVersion()
        {
            // A DB with no module and an older program version, 2.0.5, is accepted and, as the
            // asserts below show, updated in place to PMS and 2.1.0.
            var data = Create(null, new ProgramVersion(2, 0, 5), true, 10);

            Assert.Equal(DBStates.Ok, data.CheckDBState(Program(CommonProgrammInfo.TypeModule.PMS, new ProgramVersion(2, 1, 0), 10)));
            Assert.True(data.IsActualState);
            Assert.Equal(CommonProgrammInfo.TypeModule.PMS, data.ProgramModule);
            Assert.Equal(new[] { 2, 1, 0 }, data.ProgramVersion.Numbers);
        }
    }
}
