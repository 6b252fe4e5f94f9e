/*
 * Backs up manageable databases to .bak files, either one database or all attached ones, with an
 * optional progress form and result message. BackupAllDB takes the attached databases from the
 * database list and creates the Backup folder under the database directory. It names each file
 * from the database name and the current time, then passes it to BackupDB. BackupDB reports
 * success as a bool and logs any failure instead of throwing it.
 */
using System;
using System.IO;
using System.Linq;
using BaseLib;
using UIMessager.Forms;
using UIMessager.Services.Message;

namespace DBSettings
{
    using DBSettings.Properties;

    internal static class BackupDBManger
    {
        /// <summary>
        /// Folder of the backups made before an update.
        /// </summary>
        internal static string DefaultBackupFolder
        {
            get { return Path.Combine(Module.DataBaseDirectory, "Backup"); }
        }

        /// <summary>
        /// Name and time of the backup, e.g. "Main_2024-05-01_13-45.bak".
        /// </summary>
        internal static string GetDefaultBakFileName(IManageableDB db)
        {
            return string.Format("{0}_{1:yyyy-MM-dd_HH-mm}.bak", db.Name, DateTime.Now);
        }

        internal static bool BackupDB(IManageableDB db, string fileName)
        {
            // Shows both the waiting form and the result message.
            return BackupDB(db, fileName, true, true);
        }

        /// <summary>
        /// Errors are logged, and shown when showResultMsg is set.
        /// </summary>
        internal static bool BackupDB(IManageableDB db, string fileName, bool showResultMsg, bool showWaitingForm)
        {
            ProgressForm pf = null;
            if (showWaitingForm)
            {
                pf = new ProgressForm(Resources.txtBackupExecuting);
                pf.Show();
            }
            try
            {
                db.BackupDB(fileName);
                // The progress form is closed on both the success and failure paths before any
                // message is shown.
                if (pf != null) pf.Close();
                if (showResultMsg)
                    MsgInformation.Show(Resources.mBackupOk);
                return true;
            }
            catch (Exception exc)
            {
                if (pf != null) pf.Close();
                // The failure is logged even when no message is shown to the user.
                AppManager.WriteLog(exc, string.Format("Error in db backup {0} ({1})!", db.Name, fileName));
                if (showResultMsg)
                    new UserMsg().Show(exc, false);
                return false;
            }
        }

        /// <summary>
        /// Backs up every attached database into DefaultBackupFolder; false if there is none or
        /// one fails.
        /// </summary>
        internal static bool BackupAllDB(bool showResultMsg, bool showWaitingForm)
        {
            var attachedDBs = new DBManager().GetDatabaseListWithState().Where(i => i.Attached).ToList();
            if (attachedDBs.Count == 0)
                return false;

            // The folder is created only after at least one attached database has been found.
            FileManager.CreatePublicFolder(DefaultBackupFolder);
            bool allOk = true;
            foreach (var db in attachedDBs)
                allOk = BackupDB(db, Path.Combine(DefaultBackupFolder, GetDefaultBakFileName(db)), showResultMsg, showWaitingForm) && allOk;
            return allOk;
        }
    }
}
