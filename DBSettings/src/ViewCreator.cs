/*
 * Opens the module's dialogs: each method builds a view, sets a new view model as its DataContext
 * and shows it modally, so the call returns only after the window closes. The host callbacks for
 * database changes, running transfers and asynchronous action checks are passed through to the
 * view models that take them.
 */
using System;
using System.Collections.ObjectModel;
using BaseLib;
using DBSettings.ViewModels;
using DBSettings.ViewModels.ManageDB;
using DBSettings.Views;
using DBSettings.Views.ManageDB;
using DBSettings;
using DBSettings.Services;
using System.Windows;

namespace DBSettings
{
    public class ViewCreator
    {
        public static void ConnectionSettings_Show(Action onDataBaseChanged = null, Func<bool> uploadingOrDownloadingIsRunning = null, Func<Action, bool> onCheckAsyncADEActions = null)
        {
            ConnectionSettingsView window = new ConnectionSettingsView();
            ConnectionSettingsViewModel viewModel = new ConnectionSettingsViewModel(onDataBaseChanged, uploadingOrDownloadingIsRunning, onCheckAsyncADEActions);
            
            // The view model handles both Closing, where the close can still be cancelled, and
            // Closed.
            window.Closed += viewModel.Window_Closed;
            window.Closing += viewModel.Window_Closing;
            window.DataContext = viewModel;
            window.ShowDialog();
        }

        internal static void FastDBManagementView_Show(ObservableCollection<IManageableDB> dbList, Action onDataBaseChanged, Func<bool> uploadingOrDownloadingIsRunning, Func<Action, bool> onCheckAsyncADEActions)
        {
            FastDBManagementView window;
            FastDBManagementViewModel viewModel;
            window = new FastDBManagementView();
            viewModel = new FastDBManagementViewModel(dbList, onDataBaseChanged, uploadingOrDownloadingIsRunning, onCheckAsyncADEActions);

            // Unlike the connection settings window, only Closed is forwarded here.
            window.Closed += viewModel.Window_Closed;
            window.DataContext = viewModel;
            window.ShowDialog();
        }

        public static void ManageDBView_Show(Action onDataBaseChanged = null, Func<bool> uploadingOrDownloadingIsRunning = null, Func<Action, bool> onCheckAsyncADEActions = null)
        {
            // Without a server connection the error is shown and a full analysis runs instead of
            // opening the list.
            if (!SQLServerManager.TestConnection())
            {
                UIMessager.Services.Message.MsgError.Show(DBSettings.Properties.Resources.erBadConnection);
                Analyzer.AnalyzeAll(onDataBaseChanged, uploadingOrDownloadingIsRunning, onCheckAsyncADEActions);
            }
            else
            {
                ManageDBView window = new ManageDBView();
                window.DataContext = new ManageDBListViewModel(onDataBaseChanged, uploadingOrDownloadingIsRunning, onCheckAsyncADEActions);
                window.ShowDialog();
            }
        }

        public static void AttachDBView_Show(IManageableDB db)
        {
            AttachDBView window = new AttachDBView();
            window.DataContext = new AttachDBViewModel(db);
            window.ShowDialog();
        }
        public static void CreateDBView_Show(IManageableDB db, bool useOnlyBaseBackup = false)
        {
            CreateDBView window = new CreateDBView();
            // useOnlyBaseBackup is passed to the view model unchanged and defaults to false.
            window.DataContext = new CreateDBViewModel(db, useOnlyBaseBackup);
            window.ShowDialog();
        }
    }
}
