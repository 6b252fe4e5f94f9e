/*
 * Reads the stored update state of the database through a new CommonData object, used as
 * IDBUpdatedState. It exposes the state in three forms: the state object itself, a display string,
 * and the integer database version. Each method reports failures to the user and returns a
 * fallback value (null or 0) instead of throwing.
 */
using System;
using UIMessager.Services.Message;
using static UIMessager.Services.UserMsgManager;
using DBServices;
using BaseLib;

namespace DBSettings.Updating
{
    public static class DBVersion
    {                
        /// <summary>
        /// Returns the state after CheckDBState has run against the current program info, or null
        /// on any failure; showErrors lets callers query silently.
        /// </summary>
        public static IDBUpdatedState LoadUpdatedDBState(bool showErrors = true)
        {                        
            try
            {             
                IDBUpdatedState DBUpdatedState = new CommonData();
                DBUpdatedState.CheckDBState(AppManager.CommonInfo);
                return DBUpdatedState;
            }
            catch (UserMsgException ex)
            {
                if (showErrors) ex.Show();
                return null;
            }
            catch (Exception ex)
            {
                if (showErrors) new UserMsg().Show(MsgError.BaseType.DBConnectionErr, ex, true);
                return null;
            }	
        }

        public static string GetCurrentDBVersion()
        {
            IDBUpdatedState DBUpdatedState;

            try
            {
                DBUpdatedState = new CommonData();
                // Example: ProgramVersion 2.1, DBVersion 15 and CorrectionVersion 3 give
                // "2.1(15.3)".
                return string.Format("{0}({1}.{2})", DBUpdatedState.ProgramVersion.ToString(), DBUpdatedState.DBVersion, DBUpdatedState.CorrectionVersion);
            }
            catch (UserMsgException ex)
            {
                ex.Show();
                return null;
            }
            catch(Exception ex)
            {
                new UserMsg().Show(MsgError.BaseType.DBConnectionErr, ex, true);
                return null;
            }
        }

        public static int GetCurrentDBVersionInt()
        {
            IDBUpdatedState dblastupdate;

            try
            {
                dblastupdate = new CommonData();
                return dblastupdate.DBVersion;
            }
            catch (UserMsgException ex)
            {
                ex.Show();
                // On failure this returns 0, so a caller cannot tell an error from a stored
                // version of 0.
                return 0;
            }
            catch (Exception ex)
            {
                new UserMsg().Show(MsgError.BaseType.DBConnectionErr, ex, true);
                return 0;
            }
        }
    }
}
