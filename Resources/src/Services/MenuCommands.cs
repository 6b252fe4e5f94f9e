/*
 * Defines thirteen routed UI commands as static properties, so that menus and command bindings can
 * share one command object per action. A static constructor calls Initialize. Initialize builds
 * each command from a resource string for its display text, a fixed lowercase name, and
 * MenuCommands as the owner type. Each property has a private setter, so only this class can
 * replace the instances. Elements that captured a command before a later Initialize call keep the
 * old object.
 */
using System.Windows.Input;
namespace Resources.Services
{
    public class MenuCommands
    {
        /// <summary>
        /// Runs once, before any static member is first used, so every property already holds a
        /// command when it is first read.
        /// </summary>
        static MenuCommands()
        {
            Initialize();
        }
        /// <summary>
        /// Public so callers can rebuild all commands. Each call reads the resource strings again
        /// and replaces every instance, while earlier references still point to the old objects.
        /// </summary>
        public static void Initialize()
        {
            // The arguments are the display text, the name that identifies the command, and the
            // owning type. The names are fixed here, so only the text varies with the resources.
            View = new RoutedUICommand(Resources.Properties.Resources.txtView, "cmd_view",
                typeof(MenuCommands));
            Add = new RoutedUICommand(Resources.Properties.Resources.txtAdd, "cmd_add",
               typeof(MenuCommands));
            Edit = new RoutedUICommand(Resources.Properties.Resources.txtEdit, "cmd_edit",
               typeof(MenuCommands));
            Delete = new RoutedUICommand(Resources.Properties.Resources.txtDelete, "cmd_delete",
               typeof(MenuCommands));
            Copy = new RoutedUICommand(Resources.Properties.Resources.txtCopy, "cmd_copy",
               typeof(MenuCommands));
            Select = new RoutedUICommand(Resources.Properties.Resources.txtSelect, "cmd_select",
               typeof(MenuCommands));
            Move = new RoutedUICommand(Resources.Properties.Resources.txtMove, "cmd_move",
               typeof(MenuCommands));
            Search = new RoutedUICommand(Resources.Properties.Resources.txtSearch, "cmd_search",
               typeof(MenuCommands));
            OpenFile = new RoutedUICommand(Resources.Properties.Resources.txtOpenFile, "cmd_openfile",
               typeof(MenuCommands));
            Files = new RoutedUICommand(Resources.Properties.Resources.txtFiles, "cmd_files",
               typeof(MenuCommands));
            DownloadFile = new RoutedUICommand(Resources.Properties.Resources.txtDownloadFile, "cmd_downloadfile",
               typeof(MenuCommands));
            DownloadPackage = new RoutedUICommand(Resources.Properties.Resources.txtDownloadPackage, "cmd_downloadpackage",
               typeof(MenuCommands));
            // Save is the last command built. A new command needs a line here as well as a field
            // and property below, or its property stays null.
            Save = new RoutedUICommand(Resources.Properties.Resources.txtSave, "cmd_save",
               typeof(MenuCommands));
        }
        /// <summary>
        /// Backing field for View. The same field-plus-property pair repeats for every command
        /// below, with setters private to this class.
        /// </summary>
        private static RoutedUICommand viewCommand;
        public static RoutedUICommand View { get { return viewCommand; } private set { viewCommand = value; } }
        private static RoutedUICommand addCommand;
        public static RoutedUICommand Add { get { return addCommand; } private set { addCommand = value; } }
        private static RoutedUICommand editCommand;
        public static RoutedUICommand Edit { get { return editCommand; } private set { editCommand = value; } }
        private static RoutedUICommand deleteCommand;
        public static RoutedUICommand Delete { get { return deleteCommand; } private set { deleteCommand = value; } }
        private static RoutedUICommand copyCommand;
        public static RoutedUICommand Copy { get { return copyCommand; } private set { copyCommand = value; } }
        private static RoutedUICommand selectCommand;
        public static RoutedUICommand Select { get { return selectCommand; } private set { selectCommand = value; } }
        private static RoutedUICommand moveCommand;
        public static RoutedUICommand Move { get { return moveCommand; } private set { moveCommand = value; } }
        private static RoutedUICommand searchCommand;
        public static RoutedUICommand Search { get { return searchCommand; } private set { searchCommand = value; } }
        private static RoutedUICommand openFileCommand;
        public static RoutedUICommand OpenFile { get { return openFileCommand; } private set { openFileCommand = value; } }
        private static RoutedUICommand filesCommand;
        public static RoutedUICommand Files { get { return filesCommand; } private set { filesCommand = value; } }
        private static RoutedUICommand downloadFileCommand;
        public static RoutedUICommand DownloadFile { get { return downloadFileCommand; } private set { downloadFileCommand = value; } }
        private static RoutedUICommand downloadPackageCommand;
        public static RoutedUICommand DownloadPackage { get { return downloadPackageCommand; } private set { downloadPackageCommand = value; } }
        private static RoutedUICommand saveCommand;
        public static RoutedUICommand Save { get { return saveCommand; } private set { saveCommand = value; } }
    }
}
