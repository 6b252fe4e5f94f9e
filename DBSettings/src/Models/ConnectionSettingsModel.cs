/*
 * Backs the connection settings form. It loads server, instance, login and password from
 * SavedConnectionSettings, exposes them for binding with per-field validation through
 * IDataErrorInfo, and writes them back on Save. A connection test runs on a BaseBackgroundWorker
 * whose work delegate checks for cancellation and then opens a test connection with the current
 * field values. The worker reports through the success and failure callbacks given to the
 * constructor. WasChanged compares the fields with the saved values so the caller can tell whether
 * saving is needed.
 */
using System;
using System.ComponentModel;
using BaseLib;
using DBSettings.DevelopmentServices;
using DBSettings.Services;
using Microsoft.Practices.Prism.ViewModel;
using Shared.Managers;
using Resources.Validators;
using System.Windows.Controls;

namespace DBSettings.Models
{
    internal class ConnectionSettingsModel : NotificationObject, IDataErrorInfo
    {
        /// <summary>
        /// Created once in the constructor; TestConnection_Async and TestConnection_Abort both act
        /// on this same worker.
        /// </summary>
        BaseBackgroundWorker _BaseBackgroundWorker_TestConnection;

        #region Properties

        public Action OnInstanceNameChanged { get; set; }

        private string _ServerName;
        public string ServerName
        {
            get { return _ServerName; }
            set
            {
                _ServerName = value;
                // IsLocalServer and IsServerNameEntered are computed from ServerName, so bindings
                // to them are notified here.
                RaisePropertyChanged(() => IsLocalServer);
                RaisePropertyChanged(() => IsServerNameEntered);
            }
        }

        private string _InstanceName;
        public string InstanceName
        {
            get { return _InstanceName; }
            set
            {
                _InstanceName = value;
                RaisePropertyChanged(() => InstanceName);
                // Fires on every assignment, including the one in the constructor; at that point
                // the callback has not been assigned yet, so the null check skips it.
                if (OnInstanceNameChanged != null) OnInstanceNameChanged();
            }
        }

        public bool IsLocalServer
        {
            get
            {
                return NetworkManager.IsLocalServer(ServerName);
            }
        }

        public bool IsServerNameEntered
        {
            get
            {
                return !string.IsNullOrWhiteSpace(ServerName);
            }
        }

        public string Login { get; set; }

        public string Password { get; set; }
        #endregion

        #region Constructors

        public ConnectionSettingsModel(Action onInstanceNameChanged, Action onTestConnectionSuccessfull, Action onTestConnectionFailed)
        {
            // Rereads the settings file first, so the form starts from what is on disk rather than
            // from values already cached in SavedConnectionSettings.
            SavedConnectionSettings.Refresh();

            ServerName = SavedConnectionSettings.ServerName;
            InstanceName = SavedConnectionSettings.InstanceName;
            Login = SavedConnectionSettings.Login;
            Password = SavedConnectionSettings.Password;

            OnInstanceNameChanged = onInstanceNameChanged;
            // CreateAllNewDBs is the work delegate, so its boolean result is what the worker gets
            // from a test run.
            _BaseBackgroundWorker_TestConnection = new BaseBackgroundWorker(CreateAllNewDBs, onTestConnectionSuccessfull, onTestConnectionFailed);
        }
        #endregion

        #region Public methods    

        public void TestConnection_Async()
        {            
            _BaseBackgroundWorker_TestConnection.RunLongOperation_Async();
        }

        public bool TestConnection_Abort()
        {
            return _BaseBackgroundWorker_TestConnection.Abort();
        }

        private bool CreateAllNewDBs(System.ComponentModel.DoWorkEventArgs e)
        {
            // Returns false without opening a connection when TestConnection_Abort has already
            // asked the worker to cancel.
            if (_BaseBackgroundWorker_TestConnection.CancellationPending())
                return false;

            // Uses the edited, unsaved field values, so a test can succeed before anything is
            // written to the settings file.
            return SQLServerManager.TestConnection(ServerName, InstanceName, Login, Password);
        }

        public bool WasChanged()
        {
            // Plain string equality, so a null value and an empty string count as a change.
            if (SavedConnectionSettings.InstanceName != InstanceName) return true;
            if (SavedConnectionSettings.Login != Login) return true;
            if (SavedConnectionSettings.Password != Password) return true;
            if (SavedConnectionSettings.ServerName != ServerName) return true;
            return false;
        }

        public void Save()
        {
            SavedConnectionSettings.Save(ServerName, InstanceName, Login, Password);            
        }

        #endregion

        #region IDataErrorInfo
        public bool IsValid()
        {
            // Reflection returns every public property, including the indexer and the computed
            // ones. The indexer's default branch gives null for all but the four validated names,
            // so only those can make the model invalid.
            foreach (var prop in GetType().GetProperties())
            {
                if (this[prop.Name] != null)
                {
                    return false;
                }
            }
            return true;
        }

        public string Error
        {
            get { return null; }
        }

        public string this[string columnName]
        {
            get
            {               
                switch (columnName)
                {
                    case "ServerName":
                        // Each case returns the rule's ErrorContent when it is a string and null
                        // otherwise; IsValid treats null as no error.
                        return new NotNullLengthRule().Validate(ServerName, null).ErrorContent as string;
                   
                    case "InstanceName":
                        return new NotNullLengthRule().Validate(InstanceName, null).ErrorContent as string;
                    case "Login":
                        return new NotNullLengthRule().Validate(Login, null).ErrorContent as string;
                    case "Password":
                        return new NotNullLengthRule().Validate(Password, null).ErrorContent as string;
                    default:
                        return null;
                }

            }
        }
        #endregion
    }
}
