/*
 * Shows a folder, open or save dialog and returns the chosen path, or null when the user does not
 * confirm. The folder dialog comes from Windows Forms, while the two file dialogs come from
 * Microsoft.Win32 and both take their filter from GetFilter.
 */
using System.IO;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// Dialogs that choose a file or a folder. Each returns null when the user cancels.
    /// </summary>
    public static class FileDialogManager
    {
        public static string ChooseDirectory(string initialPath, bool showNewFolderButton, string description)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = description;
                dialog.ShowNewFolderButton = showNewFolderButton;
                // The start folder is applied only when it exists; otherwise the dialog opens at
                // its own default.
                if (!string.IsNullOrEmpty(initialPath) && Directory.Exists(initialPath))
                    dialog.SelectedPath = initialPath;

                // Any result other than OK, such as Cancel, gives null.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        /// <param name="extension">Extension of the files, with or without the dot (e.g. "bak").</param>
        public static string ChooseFileForOpening(string extension, string defaultFileName = null, string filterTitle = null)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = GetFilter(extension, filterTitle),
                FileName = defaultFileName ?? string.Empty,
                CheckFileExists = true
            };
            // ShowDialog returns a nullable bool, so both false and null give null here.
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        public static string ChooseFileForSaving(string extension, string defaultFileName, string filterTitle = null)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = GetFilter(extension, filterTitle),
                DefaultExt = (extension ?? string.Empty).TrimStart('.'),
                FileName = defaultFileName ?? string.Empty,
                OverwritePrompt = true
            };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        /// <summary>
        /// Builds a filter that offers one extension; for example ".bak" with no title gives "BAK
        /// (*.bak)|*.bak".
        /// </summary>
        private static string GetFilter(string extension, string filterTitle)
        {
            var ext = (extension ?? string.Empty).TrimStart('.');
            // A null or empty extension, or one made only of dots, falls back to showing all
            // files.
            if (ext.Length == 0)
                return "*.*|*.*";
            return string.Format("{0} (*.{1})|*.{1}", filterTitle ?? ext.ToUpperInvariant(), ext);
        }
    }
}
