using System;
using System.IO;
using System.Xml.Serialization;

namespace BaseLib.Project_features.ProgramUpdates
{
    /// <summary>
    /// Settings of the local update service (written by the service when it is installed).
    /// </summary>
    [Serializable]
    public class SUS_Settings
    {
        /// <summary>
        /// Port of the service (http://localhost:&lt;Port&gt;/SUS/).
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Folder where the service looks for update packages.
        /// </summary>
        public string UpdateFolder { get; set; }

        [XmlIgnore]
        public static string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    AppManager.AppDataSubPath ?? string.Empty, "SUS", "SUS_Settings.xml");
            }
        }

        /// <summary>
        /// The settings of the service; null when the service has none or they can't be read.
        /// </summary>
        public static SUS_Settings GetCurrentSettings()
        {
            if (!File.Exists(FilePath))
            {
                AppManager.WriteLog(string.Format("No settings of the update service ({0})", FilePath));
                return null;
            }
            return XmlFileStore.Load<SUS_Settings>(FilePath);
        }

        public bool Save()
        {
            return XmlFileStore.Save(this, FilePath);
        }
    }

    /// <summary>
    /// Update settings of the program itself.
    /// </summary>
    [Serializable]
    public class US_Settings
    {
        public US_Settings()
        {
            NeedUpdate = true;
        }

        /// <summary>
        /// Offer the update found at start.
        /// </summary>
        public bool NeedUpdate { get; set; }

        [XmlIgnore]
        public static string FilePath
        {
            get { return Path.Combine(AppManager.CommonAppDirWithoutVersion, "US_Settings.xml"); }
        }

        /// <summary>
        /// The saved settings, the defaults when none are saved; null when they can't be read.
        /// </summary>
        public static US_Settings GetCurrentSettings()
        {
            return File.Exists(FilePath) ? XmlFileStore.Load<US_Settings>(FilePath) : new US_Settings();
        }

        public bool Save()
        {
            return XmlFileStore.Save(this, FilePath);
        }
    }
}
