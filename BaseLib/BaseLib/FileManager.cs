using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BaseLib
{
    /// <summary>
    /// File helpers of the applications.
    /// </summary>
    public static class FileManager
    {
        /// <summary>
        /// Grants full control over the file to the local users. Returns false when it could not be done.
        /// </summary>
        public static bool SetFullAccessForFile(string path, bool throwOnError)
        {
            try
            {
                var users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                var security = File.GetAccessControl(path);
                security.AddAccessRule(new FileSystemAccessRule(users, FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(path, security);
                return true;
            }
            catch
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }
    
        /// <summary>
        /// Grants full control over the two files through the admin task program run as administrator.
        /// </summary>
        /// <param name="adminMethod">Job number of the admin task program (set full access for files).</param>
        /// <param name="adminExePath">Path of the admin task program.</param>
        public static bool SetFullAccessForFiles_RunAsAdmin(string file1, string file2, int adminMethod, string adminExePath)
        {
            return AdminTaskStarter.Run(adminExePath, adminMethod, file1, file2);
        }

        /// <summary>
        /// Creates the folder (when missing) with full control for everyone.
        /// </summary>
        public static void CreatePublicFolder(string path)
        {
            var info = Directory.CreateDirectory(path);
            var everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            var security = info.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            info.SetAccessControl(security);
        }

        /// <summary>
        /// Opens the file (or folder) with its program.
        /// </summary>
        public static void OpenFile(string path, string arguments = null)
        {
            if (string.IsNullOrEmpty(arguments))
                Process.Start(path);
            else
                Process.Start(path, arguments);
        }

        /// <summary>
        /// Opens the folder in Explorer.
        /// </summary>
        public static void OpenFolder(string path)
        {
            Process.Start("explorer.exe", "\"" + path + "\"");
        }

        /// <summary>
        /// Opens a temporary file (TEMP_MARINER) with its program.
        /// </summary>
        public static void OpenTMPFile(string path)
        {
            OpenFile(path);
        }

        /// <summary>
        /// Reads the whole file. Returns null when it is longer than <paramref name="maxLength"/>; the size is given anyway.
        /// </summary>
        public static byte[] ReadFileBytes(string path, out long fileSize, long maxLength)
        {
            fileSize = new FileInfo(path).Length;
            if (fileSize > maxLength)
                return null;

            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var data = new byte[stream.Length];
                int offset = 0, read;
                while (offset < data.Length && (read = stream.Read(data, offset, data.Length - offset)) > 0)
                    offset += read;
                return data;
            }
        }

        /// <summary>
        /// Writes the data to the file (replaced when it exists).
        /// </summary>
        public static void CreateFile(string path, byte[] data)
        {
            var dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllBytes(path, data ?? new byte[0]);
        }

        public static byte[] StreamToByte(MemoryStream stream)
        {
            return stream.ToArray();
        }
    }
}
