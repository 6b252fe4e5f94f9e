using System;
using System.IO;
using System.Xml.Serialization;

namespace BaseLib
{
    /// <summary>
    /// Reads and writes objects as XML files.
    /// </summary>
    internal static class XmlFileStore
    {
        /// <summary>
        /// The object of the file; null when the file can't be read.
        /// </summary>
        public static T Load<T>(string path) where T : class
        {
            try
            {
                using (var stream = File.OpenRead(path))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Can't read {0}", path));
                return null;
            }
        }

        /// <summary>
        /// Writes the object to the file (the folder is created). False when it can't be done.
        /// </summary>
        public static bool Save<T>(T value, string path)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                    new XmlSerializer(typeof(T)).Serialize(stream, value);
                return true;
            }
            catch (Exception ex)
            {
                AppManager.WriteLog(ex, string.Format("Can't save {0}", path));
                return false;
            }
        }
    }
}
