/*
 * Contract for a stored record of a database's update state: module, program and database
 * versions, and the last update run. CheckDBState takes program info and returns a DBStates value,
 * and Save persists the record.
 */
using System;
using BaseLib;

namespace DBServices
{
    public interface IDBUpdatedState
    {
        DBStates DBState { get; }
        bool IsActualState { get; }

        CommonProgrammInfo.TypeModule? ProgramModule { get; set; }
        ProgramVersion ProgramVersion { get; set; }
        int DBVersion { get; set; }
        int CorrectionVersion { get; set; }
        int UpdatesPackageNum { get; set; }
        bool? DBUpdatesProgramWorkStatus { get; set; }
        DateTime? DBUpdatesDate { get; set; }

        DBStates CheckDBState(CommonProgrammInfo programmInfo);
        bool Save();
    }
}
