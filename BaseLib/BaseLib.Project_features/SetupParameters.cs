using System;
using System.IO;

namespace BaseLib.Project_features
{
    /// <summary>
    /// Parameters that the setup leaves for the installed program.
    /// </summary>
    [Serializable]
    public class SetupParameters
    {
        /// <summary>
        /// Language chosen in the setup (LanguageTypes as a number).
        /// </summary>
        public int SetupLanguageID { get; set; }
    }

    /// <summary>
    /// The file of the setup parameters: &lt;program folder&gt;\&lt;module&gt;\&lt;version&gt;\SetupParameters.xml under the common
    /// application data.
    /// </summary>
    public static class SetupParametersManager
    {
        public const string FILE_NAME = "SetupParameters.xml";

        public static string GetFilePath(string folder, CommonProgrammInfo.TypeModule module, string version)
        {
            return Path.Combine(folder, module.ToString(), version, FILE_NAME);
        }

        /// <param name="folder">Folder of the program under the common application data.</param>
        public static bool SaveSetupParameters(SetupParameters parameters, string folder, CommonProgrammInfo.TypeModule module, string version)
        {
            return XmlFileStore.Save(parameters, GetFilePath(folder, module, version));
        }

        /// <summary>
        /// The parameters saved for the program, its module and version; null when there are none.
        /// </summary>
        public static SetupParameters LoadSetupParameters(string folder, CommonProgrammInfo.TypeModule module, string version)
        {
            var path = GetFilePath(folder, module, version);
            return File.Exists(path) ? XmlFileStore.Load<SetupParameters>(path) : null;
        }

        /// <summary>
        /// The parameters that the setup saved for the running program (AppManager.CommonInfo); null when there are none.
        /// </summary>
        public static SetupParameters LoadSetupParametersForCurrentApp()
        {
            var info = AppManager.CommonInfo;
            if (info == null)
                return null;
            return LoadSetupParameters(AppManager.CommonAppDirWithoutVersion, info.Module, info.Version.ToString());
        }
    }
}
