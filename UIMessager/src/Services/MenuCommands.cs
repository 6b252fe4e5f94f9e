/*
 * Holds a shared Yes routed command, labelled from the localized resources when the class is first
 * used.
 */
namespace UIMessager.Services
{
	using System.Windows.Input;

	public class MenuCommands
    {
		public static RoutedUICommand Yes { get; private set; }

		static MenuCommands() => Initialize();

		public static void Initialize()
		{
			Yes = new RoutedUICommand(Properties.Resources.txtYes, "cmd_yes", typeof(MenuCommands));
		}
	}
}
