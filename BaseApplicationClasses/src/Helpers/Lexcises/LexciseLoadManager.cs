/*
 * Locates the license directory under the common application folder and installs license archives
 * into it by unpacking them. One LoadLexcise overload unpacks a given archive. The other scans a
 * directory for files with the "lic" extension and deserializes each through LexciseManager. It
 * unpacks the first one that matches the installation id, has not expired and passes any required
 * hardware check. CopyLexcise instead pulls the license and signature files from a second
 * directory whose path is derived from the license directory path.
 */
using BaseApplicationClasses.ViewModels;
using BaseLib;
using BaseLib.Project_features.Lexcises;
using System;
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace BaseApplicationClasses.Helpers.Lexcises
{
    public static class LexciseLoadManager
    {
        public static readonly string LEXCISE_ARCHIVE_FILE_EXTENSION = "lic";

        static readonly string LEXCISE_DIR = "Lic";

        /// <summary>
        /// Recomputed on every read, and used by LexciseManager and SignatureManager to build their
        /// file paths, so all three classes share one directory.
        /// </summary>
        public static string PathToLexciseDir
        {
            get
            {
                var commonAppDir = AppManager.CommonAppDirWithoutVersion;
                return Path.Combine(commonAppDir, LEXCISE_DIR);
            }
        }

        public static bool LoadLexcise(string path)
        {
            try
            {
                // Success means only that unpacking returned without throwing; any exception is
                // logged and reported as false.
                ZipManager.UnpackToDir(path, PathToLexciseDir);

                return true;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't save User lexcise!");
                return false;
            }
        }

        public static bool LoadLexcise(int installId, string pathToDirectory)
        {
            try
            {
                var archivesInDir = Directory.GetFiles(pathToDirectory, $"*.{LEXCISE_ARCHIVE_FILE_EXTENSION}");

                foreach (var archive in archivesInDir)
                {
                    var pathToArchive = Path.Combine(pathToDirectory, archive);

                    var lexcise = LexciseManager.DeserializeFromArchive(pathToArchive);

                    // A null end date means no expiry, and an end date equal to today still counts
                    // as valid. The hardware check runs only when the license asks for binding.
                    // The first archive that passes is unpacked and later archives are not
                    // examined.
                    if (lexcise != null
                        && lexcise.PublicData.InstallationId == installId
                        && (lexcise.RestrictionData.EndDate == null || lexcise.RestrictionData.EndDate >= DateTime.Today)
                        && (!lexcise.RestrictionData.CheckHardwareBinding || BaseHelper.CheckId(lexcise)))
                    {
                        return LoadLexcise(pathToArchive);
                    }
                }
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't find lexcise!");
            }

            // Reached when no archive qualifies or when the search throws.
            return false;
        }

        /// <summary>
        /// Copy lexcise and signature to specific directory
        /// </summary>
        public static bool CopyLexcise()
        {
            // The source directory is the license directory path with one fixed text segment
            // replaced by another.
            var pathToNewLicense = PathToLexciseDir.Replace("MARINOS", "Planned Maintenance System");
            // The target directory is created first so the File.Copy calls inside both Copy
            // methods have a destination. Because of &&, the signature is not copied when the
            // license copy fails.
            Directory.CreateDirectory(PathToLexciseDir);

            return LexciseManager.Copy(pathToNewLicense)
                && SignatureManager.Copy(pathToNewLicense);
        }
    }
}
