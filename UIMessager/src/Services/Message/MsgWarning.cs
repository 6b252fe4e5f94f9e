/*
 * Warning dialogs whose text comes either from a known case mapped to localized text or from the
 * caller; the typed overload delegates to the string one, which returns the modal result.
 */
using System.Windows;
using UIMessager.Forms;


namespace UIMessager.Services.Message
{
	public static class MsgWarning
	{
		static string GetResourseTxtName(BaseType type)
		{
			return GetResourseTxtNameWarning(type);
		}

		static string GetResourseTxtNameWarning(BaseType type)
		{
			// Edit shares the saving text with DoSaving, and Add shares the adding text with
			// DoAdding; any value cast from outside the enum yields null text.
			switch(type)
			{
				case BaseType.DoSaving:
				return Properties.Resources.mDoSaving;
				case BaseType.DoAdding:
				return Properties.Resources.mDoAdding;
				case BaseType.Edit:
				return Properties.Resources.mDoSaving;
				case BaseType.Add:
				return Properties.Resources.mDoAdding;
			}
			return default;
		}

		public static MessageBoxResult Show(BaseType type)
		{
			string MsgText = GetResourseTxtName(type);
			return Show(MsgText);
		}


		public static MessageBoxResult Show(string msgText)
		{
			UserMessage MsgWin = new UserMessage(Properties.Resources.mWarningHeader, msgText, MessageType.Warning);
			MsgWin.ShowDialog();
			return MsgWin.Result;
		}

		public enum BaseType
		{
			DoSaving,
			DoAdding,
			Add,
			Edit,
		}


	}
}
