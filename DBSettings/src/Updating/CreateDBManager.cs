using System;
using BaseLib;

namespace DBSettings.Updating
{
    /// <summary>
    /// Creates a database from a backup file; used by CreateDBViewModel (on a background worker),
    /// which shows the failure to the user.
    /// </summary>
    internal static class CreateDBManager
    {
        internal static bool CreateDB(IManageableDB db, string backupFile, string dbFolderPath, bool canOverride, string fileStoreFolderPath)
        {
            if (!db.CanCreateDBFromBackup(backupFile, dbFolderPath, canOverride))
            {
                AppManager.WriteLog(string.Format("Can't create DB {0} from {1} in {2}!", db.Name, backupFile, dbFolderPath));
                return false;
            }

            try
            {
                // HasFileStore chooses which concrete type the cast expects.
                if (db.HasFileStore)
                    ((DbWithFiles)db).RestoreNewDB(backupFile, dbFolderPath, fileStoreFolderPath);
                else
                    ((DbWithoutFiles)db).RestoreNewDB(backupFile, dbFolderPath);

                return true;
            }
            catch (Exception exp)
            {
                AppManager.WriteLog(exp, string.Format("Failed to create DB {0}!", db.Name));
                return false;
            }
        }
    }
}
