/*
 * Shows a caller's text under the information header in one of three modal window styles, blocking
 * until the user closes it and returning nothing, unlike the confirm and warning helpers.
 */
namespace UIMessager.Services.Message
{
	using System.Windows;
	using UIMessager.Forms;

	public static class MsgInformation
	{
		public static void Show(string MsgText)
		{
			UserMessage UserMessage=new UserMessage(Properties.Resources.mInformationHeader, MsgText, MessageType.Information);
			UserMessage.ShowDialog();
		}

		public static void Show1C(string MsgText)
		{
			User1CMessage User1CMessage=new User1CMessage(Properties.Resources.mInformationHeader, MsgText, MessageType.Information);
			User1CMessage.ShowDialog();
		}

		public static void ShowCSV(string MsgText)
		{
			UserCSVMessage UserCSVMessage=new UserCSVMessage(Properties.Resources.mInformationHeader, MsgText, MessageType.Information);
			UserCSVMessage.ShowDialog();
		}
	}
}
