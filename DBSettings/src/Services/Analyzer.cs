/*
 * Decides which database screen to show. AnalyzeAll does anything only when DBManager reports SQL
 * Server databases. It first tests the saved connection, trying to fill in an empty server name
 * from the network instance list, and opens the connection settings view if that fails. With a
 * working connection it checks the databases and opens the fast database management view when they
 * fail the check. Otherwise the shared DBUpdaterInfoModel analyzes and updates them. Before either
 * view is shown, the main window content is hidden.
 */
using DBSettings.Updating.Migration;
using System;
using System.Windows;

namespace DBSettings.Services
{
    public class Analyzer
    {
        /// <summary>
        /// Created on first access and then shared by every caller for the rest of the process.
        /// </summary>
        public static DBUpdaterInfoModel DBUpdaterInfo
        {
            get
            {
                if (_DBUpdaterInfo == null)
                    _DBUpdaterInfo = new DBUpdaterInfoModel();
                return _DBUpdaterInfo;
            }
        }

        private static DBUpdaterInfoModel _DBUpdaterInfo;

        public static bool TestConnectionAndDBs()
        {
            return SQLServerManager.TestConnection() && new DBManager().TestDBs();
        }

        private static bool TestConnectionAndTryCorrectIt()
        {
            System.Collections.ObjectModel.ObservableCollection<AvailableServerInstance> availableServerInstances = null;

            if (SQLServerManager.TestConnection())
            {
                //Сохраняем успешный настройки при первом открытии после обновления
                if (SavedConnectionSettings.IsLoadedFormPreviousVersions)
                {
                    // Writing this version's file means the next start reads it directly; clearing
                    // the flag stops a second write in this process.
                    SavedConnectionSettings.Save();
                    SavedConnectionSettings.IsLoadedFormPreviousVersions = false;
                }

                return true;
            }

            availableServerInstances = SQLServerManager.GetAvailableServerListBySavedInstance();
            // A repair is tried only when exactly one network server hosts the saved instance and
            // no server name was saved. For example, an empty saved server name with one matching
            // server gets that server tested, saved and then retested.
            if (availableServerInstances.Count == 1 && string.IsNullOrWhiteSpace(SavedConnectionSettings.ServerName))
            {
                if (SQLServerManager.TestConnection(availableServerInstances[0].ServerName))
                {
                    SavedConnectionSettings.Save(availableServerInstances[0].ServerName);
                    // Confirms that the saved settings themselves now connect, through
                    // ServerNameOrLocal.
                    if (SQLServerManager.TestConnection())
                        return true;
                }

            }
            return false;
        }

        public static void AnalyzeAll(Action onDataBaseChanged = null, Func<bool> uploadingOrDownloadingIsRunning = null, Func<Action, bool> onCheckAsyncADEActions = null)
        {
            var dbManager = new DBManager();
            // With no SQL Server databases registered, nothing is checked and no view is shown.
            if (dbManager.HasSQLServerDBs())
            {
                if (!TestConnectionAndTryCorrectIt())
                {
                    Module.HideContentOnMainWindow(false, false);
                    ViewCreator.ConnectionSettings_Show(onDataBaseChanged, uploadingOrDownloadingIsRunning, onCheckAsyncADEActions);
                    return;
                }
                if (!dbManager.TestDBs())
                {
                    Module.HideContentOnMainWindow(false, false);
                    ViewCreator.FastDBManagementView_Show(dbManager.GetDatabaseList(), onDataBaseChanged, uploadingOrDownloadingIsRunning, onCheckAsyncADEActions);
                    return;
                }

                DBUpdaterInfo.AnalyzeDBStateAndUpdateDBIfNeed();
            }
        }


        /// <summary>
        /// Unlike AnalyzeAll, this assumes the connection works and skips the repair step. On
        /// failure it also resets the updater's database state before showing the management view;
        /// on success it only analyzes the state without updating.
        /// </summary>
        public static void AnalyzeDBs(Action onDataBaseChanged, Func<bool> uploadingOrDownloadingIsRunning, Func<Action, bool> onCheckAsyncADEActions)
        {
            var dbManager = new DBManager();
            if (!dbManager.TestDBs())
            {
                Module.HideContentOnMainWindow(false, false);
                DBUpdaterInfo.ResetDBStateInfo();
                ViewCreator.FastDBManagementView_Show(dbManager.GetDatabaseList(), onDataBaseChanged, uploadingOrDownloadingIsRunning, onCheckAsyncADEActions);
                return;
            }
            DBUpdaterInfo.AnalyzeDBState();
        }

       
    }
}
