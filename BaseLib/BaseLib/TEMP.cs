using System;
using System.IO;

namespace BaseLib
{
    /// <summary>
    /// A folder of its own under the temporary folder of the user.
    /// </summary>
    public class TEMP
    {
        /// <param name="name">Name of the folder.</param>
        /// <param name="clear">Empty the folder when it exists already.</param>
        public TEMP(string name, bool clear)
        {
            DirName = Path.Combine(Path.GetTempPath(), name);
            if (clear && Directory.Exists(DirName))
                Directory.Delete(DirName, true);
            Directory.CreateDirectory(DirName);
        }

        public string DirName { get; private set; }
    }

    /// <summary>
    /// Temporary files of the programs (e.g. files taken from the database to be opened).
    /// </summary>
    public static class TEMP_MARINER
    {
        private const string TEMP_DIR_NAME = "MARINER";

        /// <summary>
        /// Writes the data to a file of that name in the temporary folder &lt;subFolder&gt; and returns its path.
        /// </summary>
        public static string CreateTmpFile(string fileName, byte[] data, string subFolder)
        {
            var dir = Path.Combine(Path.GetTempPath(), TEMP_DIR_NAME, subFolder);
            Directory.CreateDirectory(dir);

            var path = Path.Combine(dir, fileName);
            File.WriteAllBytes(path, data ?? new byte[0]);
            return path;
        }
    }
}
