using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace BaseLib.Project_features.ProgramUpdates
{
    /// <summary>
    /// Update packages: zip archives with the entries "UpdateInfo.xml" (UpdateInfo), "setup.msi" and "hash" (SHA-256 of
    /// the two other entries, hex).
    /// </summary>
    public static class UpdateInfoManager
    {
        public const string UPDATE_INFO_ENTRY = "UpdateInfo.xml";
        public const string MSI_ENTRY = "setup.msi";
        public const string HASH_ENTRY = "hash";

        /// <summary>
        /// The descriptor of the package; null when the package has none or can't be read.
        /// </summary>
        public static UpdateInfo GetUpdateInfo(string packagePath)
        {
            try
            {
                using (var stream = ZipManager.GetFileFromArchive(packagePath, UPDATE_INFO_ENTRY, true))
                {
                    if (stream == null)
                        return null;
                    return (UpdateInfo)new XmlSerializer(typeof(UpdateInfo)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Can't read the update info of {0}", packagePath));
                return null;
            }
        }

        /// <summary>
        /// Whether the hash written in the package matches its content.
        /// </summary>
        public static bool CheckHash(string packagePath)
        {
            try
            {
                using (var hash = ZipManager.GetFileFromArchive(packagePath, HASH_ENTRY, true))
                {
                    if (hash == null)
                        return false;
                    var expected = new StreamReader(hash).ReadToEnd().Trim();
                    return string.Equals(expected, ComputeHash(packagePath), StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Can't check the hash of {0}", packagePath));
                return false;
            }
        }

        /// <summary>
        /// SHA-256 (hex) of the descriptor followed by the MSI.
        /// </summary>
        public static string ComputeHash(string packagePath)
        {
            using (var archive = ZipFile.OpenRead(packagePath))
            using (var sha = SHA256.Create())
            using (var content = new MemoryStream())
            {
                foreach (var name in new[] { UPDATE_INFO_ENTRY, MSI_ENTRY })
                {
                    var entry = archive.Entries.First(e => string.Equals(e.FullName, name, StringComparison.OrdinalIgnoreCase));
                    using (var stream = entry.Open())
                        stream.CopyTo(content);
                }
                content.Position = 0;
                return BitConverter.ToString(sha.ComputeHash(content)).Replace("-", string.Empty);
            }
        }

        /// <summary>
        /// Extension of the update packages of the program's module (program name without spaces, then the module number).
        /// </summary>
        public static string GetFileExtension(string programName, int moduleId)
        {
            var name = new string((programName ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
            return string.Format("{0}{1}", name, moduleId).ToLowerInvariant();
        }

        /// <summary>
        /// Extracts the MSI of the package to msiPath.
        /// </summary>
        public static bool SaveMSIToDirectory(string packagePath, string msiPath)
        {
            try
            {
                using (var msi = ZipManager.GetFileFromArchive(packagePath, MSI_ENTRY, true))
                {
                    if (msi == null)
                    {
                        AppManager.WriteLog(string.Format("No {0} in {1}", MSI_ENTRY, packagePath));
                        return false;
                    }
                    FileManager.CreateFile(msiPath, msi.ToArray());
                    return true;
                }
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Can't extract the MSI of {0}", packagePath));
                return false;
            }
        }
    }
}
