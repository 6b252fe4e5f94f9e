/*
 * Maps error kinds to resource key names and shows modal error dialogs in three window styles; it
 * also holds InfoMessage, which shows a timed, non-modal notice. Unlike the confirm and warning
 * helpers, the mapping returns the key name through nameof rather than the localized text, so the
 * caller resolves it against a ResourceManager, as UserMsgManager does.
 */
namespace UIMessager.Services.Message
{
	using System.Windows;
	using UIMessager.Forms;

	public static class MsgError
    {
        /// <summary>
        /// Public so that UserMsgException can turn a BaseType into the key name it passes to its
        /// base class.
        /// </summary>
        public static string GetResourseTxtName(BaseType type)
        {
            return GetResourseTxtNameError(type);
        }

        static string GetResourseTxtNameError(BaseType type)
        {
            // Several kinds share one key: Adding and Add give mErAdd, Saving and Save give
            // mErSave, Deleting and Delete give mErDelete, FileOpening and OpenFile give
            // mErOpenFile, FileNotFound and FileDirErr give mErFileNotFound, FileReading and
            // FileReadErr give mErFileReading.
            switch (type)
            {
                case BaseType.Loading:
                    return nameof(Properties.Resources.mErLoad);
                case BaseType.Adding:
                    return nameof(Properties.Resources.mErAdd);
                case BaseType.Deleting:
                    return nameof(Properties.Resources.mErDelete);
                case BaseType.Saving:
                    return nameof(Properties.Resources.mErSave);
                case BaseType.Closing:
                    return nameof(Properties.Resources.mErClose);
                case BaseType.Copying:
                    return nameof(Properties.Resources.mErCopy);
                case BaseType.CreatingReport:
                    return nameof(Properties.Resources.mErCreateReport);
                case BaseType.Printing:
                    return nameof(Properties.Resources.mErPrinting);
				case BaseType.FileNotFound:
					return nameof(Properties.Resources.mErFileNotFound);
				case BaseType.FileOpening:
					return nameof(Properties.Resources.mErOpenFile);
				case BaseType.FileReading:
					return nameof(Properties.Resources.mErFileReading);
				case BaseType.Error:
					return nameof(Properties.Resources.mErError);
				case BaseType.OpenFile:
					return nameof(Properties.Resources.mErOpenFile);
				case BaseType.Add:
					return nameof(Properties.Resources.mErAdd);
				case BaseType.Save:
					return nameof(Properties.Resources.mErSave);
				case BaseType.Delete:
					return nameof(Properties.Resources.mErDelete);
				case BaseType.UndefineError:
					return nameof(Properties.Resources.mErUndefine);
				case BaseType.NotCritical:
					return nameof(Properties.Resources.mErNotCritical);
				case BaseType.DBConnectionErr:
					return nameof(Properties.Resources.mErDBConnection);
				case BaseType.FileDirErr:
					return nameof(Properties.Resources.mErFileNotFound);
				case BaseType.FileReadErr:
					return nameof(Properties.Resources.mErFileReading);
				default:
                    break;
            }
            // Every enum member has a case, so null comes back only for values cast from integers
            // outside the enum.
            return default;
        }

        /// <summary>
        /// Shows the caller's text under the error header and blocks until the dialog closes; no
        /// result is returned.
        /// </summary>
        public static void Show(string MsgText)
        {
            UserMessage UserMessage = new UserMessage(Properties.Resources.mErHeader, MsgText, MessageType.Error);
            UserMessage.ShowDialog();
        }

        public static void Show1C(string MsgText)
        {
            User1CMessage User1CMessage = new User1CMessage(Properties.Resources.mErHeader, MsgText, MessageType.Error);
            User1CMessage.ShowDialog();
        }

        public static void ShowCSV(string MsgText)
        {
            UserCSVMessage UserCSVMessage = new UserCSVMessage(Properties.Resources.mErHeader, MsgText, MessageType.Error);
            UserCSVMessage.ShowDialog();
        }

        //-----------------------------------------
        public enum BaseType
        {
            Loading,
            Adding,
            Deleting,
            Saving,
            Closing,
            Copying,
            CreatingReport,
            Printing,
			FileNotFound,
			FileOpening,
			FileReading,
			Error,
			OpenFile,
			Add,
			Save,
			Delete,
			UndefineError,
			NotCritical,
			DBConnectionErr,
			FileDirErr,
			FileReadErr
		}
    }


    public static class InfoMessage
    {
        /// <summary>
        /// Non-modal: Show returns at once, and the form closes itself after showTime seconds,
        /// clamped by the form to 1..20, or earlier when it loses activation.
        /// </summary>
        public static void Show(string text, Window windowOwner, int showTime=2)
        {
            UIMessager.Forms.InfoMessageForm infoMessage=new UIMessager.Forms.InfoMessageForm(text, windowOwner, showTime);
            infoMessage.Show();
        }
    }
}
