/*
 * Backs the license request window. It builds the request data for a given reason, and when the
 * command runs it checks the input, asks for a save path and writes the request file. It talks to
 * the view only through two events: one for input validation and one for closing.
 */
using BaseLib;
using BaseLib.Project_features.Lexcises;
using Microsoft.Practices.Prism.Commands;

namespace BaseApplicationClasses.ViewModels
{
    public class LicenseRequestViewModel
    {
        public delegate void WindowClose();
        public delegate bool ValidateHasError(bool isVessel);
        internal event WindowClose OnClose;
        internal event ValidateHasError OnValidateHasError;
        public DelegateCommand FormRequestCommand { get; private set; }
        public LexciseRequestViewModel LexRequst { get; private set; }
        public ProgramInfoViewModel ProgramInfo { get; set; }
        public bool IsShipModule { get; private set; }

        public LicenseRequestViewModel(RequestReasons reason, ProgramInfoViewModel progInfoVM)
        {
            LexRequst = new LexciseRequestViewModel(Helpers.Lexcises.LexciseRequestManager.PrepareLexciseRequest(reason));
            FormRequestCommand = new DelegateCommand(OnFormRequest);
            ProgramInfo = progInfoVM;
            // Ship and General modules both count as ship here, and this flag is passed to the
            // validation handler.
            IsShipModule = progInfoVM.ModuleType == CommonProgrammInfo.TypeModule.Ship
                || progInfoVM.ModuleType == CommonProgrammInfo.TypeModule.General;
        }

        void OnFormRequest()
        {
            // Validation is left to the view's OnValidateHasError handler; with no handler
            // attached the input is taken as valid.
            var hasError = HasError();
            if (hasError)
            {
                UIMessager.Services.Message.MsgError.Show(UIMessager.Properties.Resources.mErIncorrectInputDate);
                return;
            }
            // The default file name is built from the computer name in the request and the first
            // project listed in AppManager.CommonInfo.Projects.
            string defFN = Helpers.Lexcises.LexciseRequestManager.LexciseRequestDefaultFileName(LexRequst.ComputerName, BaseLib.AppManager.CommonInfo.Projects[0].ToString());

            var fi = FileDialogManager.ChooseFileForSaving(Helpers.Lexcises.LexciseRequestManager.LEXCISE_REQUEST_FILE_EXTENSION, defFN);
            // A null or empty path means the save dialog was cancelled, so nothing is written.
            if (string.IsNullOrEmpty(fi)) return;
            if (Helpers.Lexcises.LexciseRequestManager.SaveLexciseRequest(LexRequst.LexciseRequest, fi))
            {
                // On success the folder holding the saved file is opened and the window is asked
                // to close; on failure an error is shown and the window stays open.
                FileManager.OpenFile(System.IO.Path.GetDirectoryName(fi));
                OnClose?.Invoke();
            }
            else
                UIMessager.Services.Message.MsgError.Show(Properties.ResourcesMsg.mErCreateRequest);
        }
        private bool HasError()
        {
            if (OnValidateHasError == null)
                return false;
            return OnValidateHasError(IsShipModule);
        }
    }
}
