/*
 * Keeps one shortcut in the current user's Startup folder that starts the setup launcher with
 * given arguments. Create writes the .lnk through the Windows Script Host COM object, and delete
 * removes it when it exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MarinerSetup.Models
{
    class AutoRunHelper
    {
        public void CreateShortcutInAutoRun(List<string> args)
        {
            var wShell = new IWshRuntimeLibrary.WshShell();

            string shortcutPath = Settings.AutorunLnkPath;

            var shortcut = (IWshRuntimeLibrary.IWshShortcut)wShell.CreateShortcut(shortcutPath);

            shortcut.WorkingDirectory = Settings.MainSetupFolder;
            shortcut.TargetPath = Settings.MainSetupFile;

            // Arguments are joined with single spaces and no added quoting; an empty list gives an
            // empty argument string.
            var arguments = String.Join(" ", args.ToArray());
            shortcut.Arguments = arguments;

            shortcut.Save();
        }

        public void DeleteShortcutFromAutoRun()
        {
            string shortcutPath = Settings.AutorunLnkPath;
            if (System.IO.File.Exists(shortcutPath))
                System.IO.File.Delete(shortcutPath);
        }
    }
}
