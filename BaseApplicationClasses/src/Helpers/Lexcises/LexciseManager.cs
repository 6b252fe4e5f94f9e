/*
 * Handles the "License" file kept in the shared license directory: an existence check, its raw
 * bytes, and XML deserialization into a Lexcise. It also deserializes the entry of the same name
 * from inside an archive, which LexciseLoadManager uses to vet candidate archives before unpacking
 * them. Copy brings the file in from another directory. Failures are logged and reported as null
 * or false instead of being thrown.
 */
using BaseApplicationClasses.ViewModels;
using BaseLib;
using BaseLib.Project_features.Lexcises;
using System;
using System.IO;
using System.Xml.Serialization;

namespace BaseApplicationClasses.Helpers.Lexcises
{
    public class LexciseManager
    {
        static readonly string LEXCISE_FILE_NAME = "License";

        /// <summary>
        /// Rebuilt on each read from LexciseLoadManager.PathToLexciseDir.
        /// </summary>
        static string LexciseFilePath
        {
            get { return Path.Combine(LexciseLoadManager.PathToLexciseDir, LEXCISE_FILE_NAME); }
        }

        /// <summary>
        /// Is there any lexcise or not
        /// </summary>
        public static bool HasLicense()
        {
            var file = LexciseFilePath;
            var res = File.Exists(file);
            if (!res)
                AppManager.WriteLog("No License!");
            return res;
        }

        /// <summary>
        /// Get license bytes
        /// </summary>
        public static byte[] GetLicenseBytes()
        {
            var file = LexciseFilePath;
            // A missing file returns null without logging, while a read failure is logged before
            // returning null.
            if (!File.Exists(file))
                return null;

            try
            {
                return File.ReadAllBytes(file);
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't read License bytes!");
                return null;
            }
        }

        /// <summary>
        /// Deserialize lexcise
        /// </summary>
        public static Lexcise GetLexcise()
        {
            var file = LexciseFilePath;
            if (!File.Exists(file))
                return null;

            // Null here covers both a missing file and a file that fails to deserialize.
            return Deserialize(file);
        }

        static Lexcise Deserialize(string path)
        {
            FileStream fs = null;

            try
            {
                // The stream is closed in finally, so the file is released even when
                // deserialization throws.
                fs = File.OpenRead(path);
                XmlSerializer serializer = new XmlSerializer(typeof(Lexcise));
                var lexcise = (Lexcise)serializer.Deserialize(fs);
                return lexcise;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't deserialized!");
                return null;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        internal static Lexcise DeserializeFromArchive(string pathToArchive)
        {
            MemoryStream fs = null;

            try
            {
                // The archive entry is looked up under the same name as the on-disk license file,
                // and the returned stream is closed in finally.
                fs = ZipManager.GetFileFromArchive(pathToArchive, LEXCISE_FILE_NAME, true);
                XmlSerializer serializer = new XmlSerializer(typeof(Lexcise));
                var res = (Lexcise)serializer.Deserialize(fs);
                return res;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't deserialized from archive!");
                return null;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        public static bool Copy(string copyFromPath)
        {
            try
            {
                // copyFromPath is a directory; the license file name is appended to it.
                var pathToOldLicense = Path.Combine(copyFromPath, LEXCISE_FILE_NAME);

                if (!File.Exists(pathToOldLicense))
                {
                    AppManager.WriteLog($"Lexcise not found '{pathToOldLicense}'!");
                    return false;
                }

                AppManager.WriteLog($"Copy lexcise from '{pathToOldLicense}' to '{LexciseFilePath}'!");
                // Overwrite is enabled, so an existing license in the target directory is
                // replaced.
                File.Copy(pathToOldLicense, LexciseFilePath, true);
                return true;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't copy lexcise!");
                return false;
            }
        }
    }
}
