/*
 * Wraps BlockData calls that mark a database as blocked for updating or for other parallel
 * operations, and that read or set the work-stopped flag. Each call first passes the database
 * version through CheckVersion; for versions of 18 or below, BlockData is not touched and a fixed
 * default is returned. Instance methods use the version given to the constructor, while the static
 * ones take a version or read the current one through DBVersion. Exceptions are logged, shown
 * through UserMsg and turned into false or Operation_Unknown.
 */
using UIMessager;
using DBServices;
using BaseLib;
using System;
using UIMessager.Services.Message;
using DBSettings.Updating;

namespace DBSettings.Services
{
    public class DatabaseBlockManager
    {
        public DatabaseBlockManager(int dbVersion)
        {
            _CurrentVersion = dbVersion;
        }
        private int _CurrentVersion;
        /// <summary>
        /// CheckVersion passes only versions strictly above this, e.g. 18 gives false and 19 gives
        /// true.
        /// </summary>
        private static readonly int MAX_DB_VERSION_WITHOUT_PARALLEL_DATA = 18; // max version without expand ParallelData table
        private static bool CheckVersion(int version)
        {
            return version > MAX_DB_VERSION_WITHOUT_PARALLEL_DATA;
        }
        public static bool IsBlockedForUpdate(int dbVersion)
        {
            try
            {
                // Databases at or below the limit are reported as not blocked.
                if (!CheckVersion(dbVersion))
                {
                    return false;
                }
                return BlockData.IsBlockedForUpdate();
            }
            catch (Exception e)
            {
                AppManager.WriteLog("Error in get if database is blocked!");
                new UserMsg().Show(MsgError.BaseType.UndefineError, e, true);
            }
            return false;
        }
        public static bool IsBlockedBySomeOperation()
        {
            return IsBlockedBySomeOperation(DBVersion.GetCurrentDBVersionInt());
        }
        public static bool IsBlockedBySomeOperation(int dbVersion)
        {
            try
            {
                if (!CheckVersion(dbVersion))
                {
                    return false;
                }
                // "Blocked by some operation" means BlockData says an update cannot start now.
                return !BlockData.CanStartUpdate();
            }
            catch (Exception e)
            {
                AppManager.WriteLog("Error in get if database is blocked!");
                new UserMsg().Show(MsgError.BaseType.UndefineError, e, true);
            }
            return false;
        }

        public bool BlockDatabaseForUpdate()
        {
            try
            {
                // Returns true for older databases, so a caller such as DBUpdater goes on without
                // any lock.
                if (!CheckVersion(_CurrentVersion))
                {
                    return true;
                }
                // The result of SetUpdating decides whether the caller proceeds; DBUpdater stops
                // on false.
                return BlockData.SetUpdating();
            }
            catch (Exception e)
            {
                AppManager.WriteLog("Error in blocked data!");
                new UserMsg().Show(MsgError.BaseType.NotCritical, e, true);
            }
            return false;
        }
        public bool UnBlockDatabaseForUpdate()
        {
            try
            {
                if (!CheckVersion(_CurrentVersion))
                {
                    return true;
                }
                // Ends only the update block. UnBlockDatabase below clears every block through
                // UnBlockAll.
                BlockData.SetEndUpdating();
                return true;
            }
            catch (Exception e)
            {
                AppManager.WriteLog("Error in unblocked data!");
                new UserMsg().Show(MsgError.BaseType.NotCritical, e, true);
            }
            return false;
        }
        public bool UnBlockDatabase()
        {
            try
            {
                if (!CheckVersion(_CurrentVersion))
                {
                    return true;
                }
                BlockData.UnBlockAll();
                return true;
            }
            catch (Exception e)
            {
                AppManager.WriteLog("Error in unblocked data!");
                new UserMsg().Show(MsgError.BaseType.NotCritical, e, true);
            }
            return false;
        }

        internal BlockData.ParallelOperationType GetCurrentOperaion()
        {
            try
            {
                if (!CheckVersion(_CurrentVersion))
                {
                    // Old databases and errors both yield Operation_Unknown, so the caller cannot
                    // tell them apart.
                    return BlockData.ParallelOperationType.Operation_Unknown;
                }
                return BlockData.GetCurrentOpertion();
            }
            catch (Exception e)
            {
                AppManager.WriteLog("Error in get blocking info for database!");
                new UserMsg().Show(MsgError.BaseType.UndefineError, e, true);
            }
            return BlockData.ParallelOperationType.Operation_Unknown;
        }

        public static bool SetIsWorkStoppedValue(bool value)
        {
            try
            {
                // Static, so it reads the current version itself. Unlike the instance methods it
                // returns false for old databases, signalling that the flag was not stored.
                if (!CheckVersion(DBVersion.GetCurrentDBVersionInt()))
                {
                    return false;
                }
                BlockData.SetIsWorkStoppedValue(value);
                return true;
            }
            catch (Exception e)
            {
                AppManager.WriteLog("Error in SetIsWorkStoppedValue!");
                new UserMsg().Show(MsgError.BaseType.NotCritical, e, true);
            }
            return false;
        }
        public static bool IsWorkStopped(int dbVersion)
        {
            return isWorkStopped(dbVersion);
        }
        public static bool IsWorkStopped()
        {
            return isWorkStopped(null);
        }
        /// <summary>
        /// A null version makes it read the current database version; passing one skips that
        /// lookup.
        /// </summary>
        private static bool isWorkStopped(int? dbVersion)
        {
            try
            {
                if (!CheckVersion(dbVersion ?? DBVersion.GetCurrentDBVersionInt()))
                {
                    return false;
                }
                // The flag is read through the IsWorkStopped property of a new BlockData instance.
                var blockData = new BlockData();
                return blockData.IsWorkStopped;
            }
            catch (Exception e)
            {
                AppManager.WriteLog("Error in SetIsWorkStoppedValue!");
                new UserMsg().Show(MsgError.BaseType.NotCritical, e, true);
            }
            return false;
        }
    }
}
