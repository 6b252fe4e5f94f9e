/*
 * Holds the shared Update routed command with localized text, created by the static constructor;
 * calling Initialize again replaces that instance.
 */
using System.Dynamic;
using System.Windows.Input;
using DBSettings.Properties;

namespace DBSettings.Services
{
    public class DBSettingsCommands
    {
        public static RoutedUICommand Update { get; private set; }

        static DBSettingsCommands()
        {
            Initialize();
        }

        public static void Initialize()
        {
            Update = new RoutedUICommand(DBSettings.Properties.Resources.txtUpdate, "cmd_update", typeof(DBSettingsCommands));
        }
    }
}
