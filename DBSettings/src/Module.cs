/*
 * Static link between this module and the host application. The host registers its callbacks
 * through InitializeReloadMethod; the public wrappers then forward to them, and do nothing or
 * return null while a callback is missing. Registration also checks that the registered migrations
 * reach the database version the program starts with. DataBaseDirectory resolves the folder
 * holding the database files relative to the current directory.
 */
using BaseLib;
using DBSettings.Services;
using DBSettings.Updating.Migration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DBSettings
{
    public class Module
    {
        public delegate void HideContentMethod(bool dbIsAttached, bool userCanLogin, bool dBVersionIsActual);
        public delegate void ShowContentMethod();
        public delegate List<DBVersionMigration> GetProjectMigration();
        public delegate List<CorrectionVersionMigration> GetProjectCorrectionMigration();

        /// <summary>
        /// Development mode uses the DataBase folder three levels up, plus a project subfolder when
        /// exactly one project other than SYSTEM_CORE is listed; otherwise it is ..\DataBase\ plus
        /// the module type string. E.g. current directory X\bin in release mode gives
        /// X\DataBase\&lt;module type&gt;.
        /// </summary>
        public static string DataBaseDirectory
        {
            get
            {
                string path = null;

                if (AppManager.InitializeInfo.IsDevelopmentMode)
                {
                    path = @"..\..\..\DataBase";
                    if (AppManager.CommonInfo.Projects.Count() == 1 && AppManager.CommonInfo.Projects[0] != CommonProgrammInfo.ProjectName.SYSTEM_CORE)
                        path = path + @"\" + AppManager.CommonInfo.Projects[0].ToString();
                }
                else {
                    path = @"..\DataBase\";
                    path += AppManager.CommonInfo.GetTypeModuleToString();
                }
                path = Path.Combine(AppManager.CurrentDir, path);
                // GetFullPath resolves the .. segments into an absolute path.
                return Path.GetFullPath(path);
            }
        }

        #region ReloadContent members for MainWindow

        private static event HideContentMethod _HideContentOnMainWindow;
        private static event ShowContentMethod _ShowContentOnMainWindow;
        private static event GetProjectMigration _GetProjectMigration;
        private static event GetProjectCorrectionMigration _GetProjectCorrectionMigration;

        /// <summary>
        /// Each call replaces the stored callbacks rather than adding to them, then runs the
        /// migration check.
        /// </summary>
        public static void InitializeReloadMethod(HideContentMethod hideContentOnMainWindow,
                                                    ShowContentMethod showContentOnMainWindow,
                                                    GetProjectMigration getProjectMigration,
                                                    GetProjectCorrectionMigration getProjectCorrectionMigration,
                                                    Action<Func<bool>> continueShipRecovering)
        {
            _HideContentOnMainWindow = hideContentOnMainWindow;
            _ShowContentOnMainWindow = showContentOnMainWindow;
            _GetProjectMigration = getProjectMigration;
            _GetProjectCorrectionMigration = getProjectCorrectionMigration;
            _ContinueShipRecovering = continueShipRecovering;

            // A missing migration is shown as an error in development mode and only logged
            // otherwise.
            if (!testMigrations())
            if (AppManager.InitializeInfo.IsDevelopmentMode)
                new UserMsg().Show(new Exception(string.Format("No migration for required data base version {0}", AppManager.CommonInfo.DBVersionStart)));
            else AppManager.WriteLog(string.Format("No migration for required data base version {0}", AppManager.CommonInfo.DBVersionStart));
        }

        public static void HideContentOnMainWindow(bool dbIsAttached, bool dBVersionIsActual = false)
        {
            if (_HideContentOnMainWindow != null)
                _HideContentOnMainWindow(dbIsAttached, false, dBVersionIsActual);
        }

        public static void ShowContentOnMainWindow()
        {
            if(_ShowContentOnMainWindow != null)
                _ShowContentOnMainWindow();
        }

        public static List<DBVersionMigration> GetProjectMigrationList()
        {
            if (_GetProjectMigration != null)
                return _GetProjectMigration();

            return null; // default
        }

        public static List<CorrectionVersionMigration> GetProjectCorrectionMigrationList()
        {
            if (_GetProjectCorrectionMigration != null)
                return _GetProjectCorrectionMigration();

            return null; // default
        }

        #endregion
        
        #region Continue ship restoring in App

        private static Action<Func<bool>> _ContinueShipRecovering;

        public static void ContinueShipRecovering()
        {
            if (_ContinueShipRecovering != null)
                _ContinueShipRecovering(DatabaseBlockManager.IsBlockedBySomeOperation);
        }

        #endregion
        /// <summary>
        /// Passes when no migration list is available. Otherwise the highest DBVersion must be at
        /// least DBVersionStart, and an empty list passes only when DBVersionStart is 0. E.g.
        /// versions 3 and 5 with start 6 fail; with start 5 they pass.
        /// </summary>
        private static bool testMigrations()
        {
            List<DBVersionMigration> migrations = GetProjectMigrationList();
            if (migrations == null)
                return true;
            DBVersionMigration dbm = migrations.OrderByDescending(i => i.DBVersion).FirstOrDefault();
            return dbm != null || AppManager.CommonInfo.DBVersionStart != 0 ? dbm != null && dbm.DBVersion >= AppManager.CommonInfo.DBVersionStart : true;
        }
    }
}
