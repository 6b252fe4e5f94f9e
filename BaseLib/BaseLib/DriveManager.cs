using System;
using System.IO;

namespace BaseLib
{
    /// <summary>
    /// Drive helpers.
    /// </summary>
    public static class DriveManager
    {
        /// <summary>
        /// Whether the drive of the path has the NTFS file system.
        /// </summary>
        public static bool IsNTFSFileSystem(string path)
        {
            try
            {
                var root = Path.GetPathRoot(Path.GetFullPath(path));
                return string.Equals(new DriveInfo(root).DriveFormat, "NTFS", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Can't get the file system of {0}", path));
                return false;
            }
        }
    }
}
