using System;

namespace BaseLib.Project_features.ProgramUpdates
{
    /// <summary>
    /// What an update package is for (entry "UpdateInfo.xml" of the package).
    /// </summary>
    [Serializable]
    public class UpdateInfo
    {
        public string ProjectName { get; set; }
        public int ModuleId { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// Installation the package is made for (0: any).
        /// </summary>
        public int InstallationId { get; set; }
    }
}
