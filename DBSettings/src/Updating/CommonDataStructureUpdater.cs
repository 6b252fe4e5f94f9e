/*
 * Runs the common-data structure migration and tells the user when it fails. Update builds a
 * one-item list holding a new DBCommonDataMigration and passes it to update. update calls
 * ExecuteUp(null) on each migration in list order. On a false result from update, Update shows an
 * error with the support contact text and returns false.
 */
using BaseLib;
using DBSettings.Updating.Migration;
using System;
using System.Collections.Generic;
using Message = UIMessager.Services.Message;

namespace DBSettings.Updating
{
    class CommonDataStructureUpdater
    {
        public bool Update()
        {
            var result = update(new List<DBCommonDataMigration>{new DBCommonDataMigration()});
            if (!result)
            {
                var mContactInfo = string.Format(Resources.Properties.Resources.mSendLogFileToSupport, 
                    AppManager.ContactInfo.Email);
                Message.MsgError.Show(string.Format("{0}\n{1}", DBSettings.Properties.Resources.mErCommonDataStructureUpdate, mContactInfo));
            }
            return result;
        }

        bool update(List<DBCommonDataMigration> migrations)
        {
            foreach (var migration in migrations)
            {
                try
                {
                    // A false return or any exception stops the loop at once, so later migrations
                    // in the list do not run; exceptions are logged and turned into false.
                    if (!migration.ExecuteUp(null))
                        return false;
                }
                catch (Exception e)
                {
                    AppManager.WriteLog(e, "Updating of Structure of CommonData failed!");
                    return false;
                }
            }

            return true;
        }
    }
}
