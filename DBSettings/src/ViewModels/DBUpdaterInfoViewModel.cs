/*
 * Wraps the shared updater model taken from Analyzer for binding, and exposes four commands over
 * it. Update and both refresh commands change the model in place. They then re-raise the
 * DBUpdaterInfo notification so bindings re-read its state, because the object reference itself
 * does not change. The two refresh commands run the same analysis and differ only in the message
 * shown when the database is blocked. Continuing recovery resets the state info on Analyzer's
 * instance and hands control to Module.
 */
using DBSettings.Updating.Migration;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using DBSettings.Services;
using Message = UIMessager.Services.Message;

namespace DBSettings.ViewModels
{
    using DBSettings.Properties;

    public class DBUpdaterInfoViewModel : NotificationObject
    {
        private DBUpdaterInfoModel _DBUpdaterInfo;
        public DelegateCommand UpdateCommand { get; private set; }
        public DelegateCommand RefreshDBUpdatingStateCommand { get; private set; }
        public DelegateCommand RefreshDataTransferStateCommand { get; private set; }
        public DelegateCommand ContinueRecoveryCommand { get; private set; }

        public DBUpdaterInfoModel DBUpdaterInfo
        {
            get { return _DBUpdaterInfo; }
            set 
            {
                _DBUpdaterInfo = value;
                RaisePropertyChanged(() => DBUpdaterInfo);
            }
        }

        //---------------------------------------------------------------

        public DBUpdaterInfoViewModel()
        {
            // At construction this is the same instance as Analyzer.DBUpdaterInfo. Assigning
            // another model later does not change what ContinueRecoveryCommand resets, since that
            // handler always goes through Analyzer.
            DBUpdaterInfo = Analyzer.DBUpdaterInfo;
            
            UpdateCommand = new DelegateCommand(UpdateCommand_Executed);
            RefreshDBUpdatingStateCommand = new DelegateCommand(RefreshDBUpdatingStateCommand_Executed);
            RefreshDataTransferStateCommand = new DelegateCommand(RefreshDataTransferStateCommand_Executed);
            ContinueRecoveryCommand = new DelegateCommand(ContinueRecoveryCommand_Executed);
        }

        private void UpdateCommand_Executed()
        {
            DBUpdaterInfo.Update();

            RaisePropertyChanged(() => DBUpdaterInfo);
        }

        private void RefreshDBUpdatingStateCommand_Executed()
        {
            DBUpdaterInfo.AnalyzeDBState();

            RaisePropertyChanged(() => DBUpdaterInfo);

            // This is checked after the notification, so the view already reflects the blocked
            // state when the message appears.
            if (DBUpdaterInfo.IsBlocked)
                Message.MsgInformation.Show(Resources.txtDataBaseIsBlocked);
        }

        private void RefreshDataTransferStateCommand_Executed()
        {
            DBUpdaterInfo.AnalyzeDBState();

            RaisePropertyChanged(() => DBUpdaterInfo);

            if (DBUpdaterInfo.IsBlocked)
                Message.MsgInformation.Show(Resources.txtDataBaseIsBlockedByEI);
        }

        private void ContinueRecoveryCommand_Executed()
        {
            Analyzer.DBUpdaterInfo.ResetDBStateInfo();
            Module.ContinueShipRecovering();
        }
    }
}
