using System;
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
    }
}
