/*
 * Handles the "Signature" file in the shared license directory in the same way LexciseManager
 * handles the license file: an existence check with logging, XML deserialization into a Signature,
 * its Content bytes, and a copy from another directory. Errors are logged and returned as null or
 * false.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using BaseApplicationClasses.ViewModels;
using BaseLib;
using BaseLib.Project_features.Lexcises;

namespace BaseApplicationClasses.Helpers.Lexcises
{
    public class SignatureManager
    {
        static readonly string SIGNATURE_FILE_NAME = "Signature";

        static string SignatureFilePath
        {
            get { return Path.Combine(LexciseLoadManager.PathToLexciseDir, SIGNATURE_FILE_NAME); }
        }

        public static bool HasSignature()
        {
            var file = SignatureFilePath;
            var res = File.Exists(file);
            if (!res)
                AppManager.WriteLog("No signature!");
            return res;
        }

        /// <summary>
        /// Get signature bytes
        /// </summary>
        public static byte[] GetSignatureBytes()
        {
            // Null when the file is missing or fails to deserialize, and also when the
            // deserialized signature has no Content.
            return GetSignature()?.Content;
        }

        /// <summary>
        /// Get signature from xml
        /// </summary>
        public static Signature GetSignature()
        {
            var file = SignatureFilePath;
            if (!File.Exists(file))
                return null;

            FileStream fs = null;

            try
            {
                // Closed in finally so the file handle is released on both paths.
                fs = File.OpenRead(file);
                XmlSerializer serializer = new XmlSerializer(typeof(Signature));
                var signature = (Signature)serializer.Deserialize(fs);
                return signature;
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

        public static bool Copy(string copyFromPath)
        {
            try
            {
                var pathToOldSignature = Path.Combine(copyFromPath, SIGNATURE_FILE_NAME);

                // A missing source returns false without a log entry, unlike LexciseManager.Copy.
                if (!File.Exists(pathToOldSignature))
                    return false;

                // Overwrite is enabled, so an existing signature is replaced.
                File.Copy(pathToOldSignature, SignatureFilePath, true);
                return true;
            }
            catch (Exception e)
            {
                AppManager.WriteLog(e, "Can't copy signature!");
                return false;
            }
        }
    }
}
