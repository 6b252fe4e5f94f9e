/*
 * Declares what a managed database exposes: its names and state flags, backup, restore and detach,
 * a connection test, checks on whether its files exist or can be created, and lookup of the
 * standard backup used to create it.
 */
namespace DBSettings
{
    public interface IManageableDB
    {
        string Name { get;}
        string LogicName { get; }
        string NameWithExtension { get; }
        bool HasFileStore { get; }
        bool Attached { get; }

        void BackupDB(string savePath);
        void RestoreDB(string restorePath);
        void DetachDB();

        /// <summary>
        /// FastDBManagementModel calls this with both flags false and treats true as attached.
        /// </summary>
        bool TestConnection(bool writeToLog = true, bool sleep = false);

        void SetDBDetached();
        void SetDBAttached();

        bool CanCreateDBFromBackup(string backupFilePath, string newPathForDB, bool overrideFiles);
        bool CanCreateStandartNewDB();

        bool DBAndLogIsExistInFolder(string folderPath);
        bool DBAndLogIsExistInStandartFolder();

        bool DBOrLogIsExistInFolder(string folderPath);

        string GetStandartBackupForNewDB();
        string GetStandartBackupOrNullForNewDB();
    }
}
