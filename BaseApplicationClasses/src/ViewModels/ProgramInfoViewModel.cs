using BaseLib;
using System.Linq;

namespace BaseApplicationClasses.ViewModels
{
    /// <summary>
    /// Name, module and version of the running program (AppManager.CommonInfo) for the start, request and about windows.
    /// </summary>
    public class ProgramInfoViewModel
    {
        public string Name { get; private set; }
        public CommonProgrammInfo.TypeModule ModuleType { get; private set; }
        public string ModuleText { get { return ModuleType.ToString(); } }
        /// <summary>
        /// The short number keeps the first two parts of the version (1.2 for 1.2.3.4).
        /// </summary>
        public string Version { get; private set; }
        public string VersionText { get { return string.Format("{0} {1}", Properties.Resources.txtVersion, Version); } }
        public bool IsDemo { get; private set; }

        public ProgramInfoViewModel(bool isShowShortVersionNumber)
        {
            Name = AppManager.CommonInfo.ProgramName;
            ModuleType = AppManager.CommonInfo.Module;
            var numbers = AppManager.CommonInfo.Version.Numbers;
            Version = string.Join(".", isShowShortVersionNumber ? numbers.Take(2) : numbers);
            IsDemo = AppManager.CommonInfo.IsDemo;
        }
    }
}
