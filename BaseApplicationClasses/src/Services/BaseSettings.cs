/*
 * Holds the application's base settings and persists them through CommonAppSettingsManager, which
 * both loads and saves them. The fixed postfix "Base" is marked XmlIgnore, so only the nullable
 * Language value goes into the XML, and it may be null.
 */
using BaseLib;
using BaseLib.Project_features;
using System;
using System.Xml.Serialization;

namespace BaseApplicationClasses.Services
{
    [Serializable]
    public class BaseSettings : ICommonAppSettings
    {
        [XmlIgnore]
        public string PostfixFileName { get { return "Base"; } }
        public LanguageTypes? Language { get; set; }
        /// <summary>
        /// For serialization
        /// </summary>
        public BaseSettings() { }
        public static BaseSettings GetCurrentSettings()
        {
            return new CommonAppSettingsManager<BaseSettings>().GetSettings();
        }
        public bool Save()
        {
            return new CommonAppSettingsManager<BaseSettings>().Save(this);
        }
    }
}
