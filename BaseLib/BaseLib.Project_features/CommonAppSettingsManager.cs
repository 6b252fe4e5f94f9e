using System.IO;

namespace BaseLib.Project_features
{
    /// <summary>
    /// Settings saved for the program (not for the version) under the common application data.
    /// </summary>
    public interface ICommonAppSettings
    {
        /// <summary>
        /// Tells the settings files of the program apart.
        /// </summary>
        string PostfixFileName { get; }
    }

    /// <summary>
    /// Reads and saves settings of type T as XML in the program's folder (CommonAppDirWithoutVersion\Settings_&lt;postfix&gt;.xml).
    /// </summary>
    public class CommonAppSettingsManager<T> where T : class, ICommonAppSettings, new()
    {
        private string FilePath
        {
            get { return Path.Combine(AppManager.CommonAppDirWithoutVersion, string.Format("Settings_{0}.xml", new T().PostfixFileName)); }
        }

        /// <summary>
        /// The saved settings, new settings when none are saved; null when they can't be read.
        /// </summary>
        public T GetSettings()
        {
            var path = FilePath;
            return File.Exists(path) ? XmlFileStore.Load<T>(path) : new T();
        }

        public bool Save(T settings)
        {
            return XmlFileStore.Save(settings, FilePath);
        }
    }
}
