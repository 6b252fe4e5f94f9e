/*
 * Confirmation dialogs whose text comes either from a known case mapped to localized text or from
 * the caller; the modal window's result is returned.
 */
using System.Windows;
using UIMessager.Forms;

namespace UIMessager.Services.Message
{
	public static class MsgConfirm
	{
		static string GetResourseTxtName(BaseType type)
		{
			return GetResourseTxtNameConfirm(type);
		}

		static string GetResourseTxtNameConfirm(BaseType type)
		{
			switch(type)
			{
				case BaseType.CloseApplication:
				return Properties.Resources.mCloseApplication;
			}
			// Any value other than CloseApplication can only come from casting an integer to the
			// enum, and yields null text.
			return default;
		}


		public static MessageBoxResult Show(BaseType type)
		{
			string MsgText = GetResourseTxtName(type);
			UserMessage MsgWin = new UserMessage(Properties.Resources.mConfirmnHeader, MsgText, MessageType.Confirm);
			MsgWin.ShowDialog();
			return MsgWin.Result;
		}


		public static MessageBoxResult Show(string MsgText)
		{
			UserMessage MsgWin = new UserMessage(Properties.Resources.mConfirmnHeader, MsgText, MessageType.Confirm);
			MsgWin.ShowDialog();
			return MsgWin.Result;
		}

		public enum BaseType
		{
			CloseApplication
		}

	}
}
