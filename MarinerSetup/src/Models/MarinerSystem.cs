/*
 * Adapts a ProgramInitialization record into the IInstallSystem view the installer uses. It pairs
 * the record with a project from ProjectVariants.Projects, matched by the parsed project name.
 * Module, version, product code and client-only mode come straight from the initialization. Names,
 * exe name, install folder and related product codes come from the matched project, shaped by the
 * module. When the constructor cannot parse or find the project, it only logs this and
 * construction continues.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MarinerSetup.Models
{
    public class MarinerSystem : IInstallSystem
    {
        private Project _project;
        private ProgramInitialization _initialization;

        /// <summary>
        /// Name of system (maritime works or administration)
        /// </summary>
        public string Name
        {
            get
            {
                // The administration PC module uses the short project name alone; other modules
                // add the module label, e.g. short name "M" with Shipping gives "M Shipping".
                return (Module == CommonProgrammInfo.TypeModule.Independent_AdministrationPersonalPC)
                    ? _project.ProjectShortName
                    : String.Format("{0} {1}", _project.ProjectShortName, moduleName);
            }
        }

        /// <summary>
        /// Name of application
        /// </summary>
        public string ProjectFullName
        {
            get { return _project.ProjectFullName; }
        }

        /// <summary>
        /// Name for executable application file
        /// </summary>
        public string ExeFileName
        {
            get { return _project.ProjectShortName; }
        }

        /// <summary>
        /// Name for installing folder
        /// </summary>
        public string RequiredInstallFolder
        {
            get
            {
                // Example with full name "F" and version "1.2": the administration PC gives "F
                // 1.2", and Independent_Vessel gives "F For Independent Ship 1.2".
                return (Module == CommonProgrammInfo.TypeModule.Independent_AdministrationPersonalPC)
                    ? String.Format("{0} {1}", _project.ProjectFullName, Version)
                    : String.Format("{0} For {1} {2}", _project.ProjectFullName, moduleName, Version);
            }
        }

        public CommonProgrammInfo.TypeModule Module
        {
            get { return (CommonProgrammInfo.TypeModule)_initialization.Module; }
        }

        /// <summary>
        /// System version
        /// </summary>
        public string Version
        {
            get { return _initialization.Version; }
        }

        public bool IsSetupMode_ClientOnly
        {
            get { return _initialization.IsSetupMode_ClientOnly; }
        }

        public string ProductCode
        {
            get { return _initialization.ProductCode; }
        }

        public List<string> OtherProductCodes
        {
            // Returns the code list registered for the current module, or null when the project
            // has no dictionary or no entry for that module.
            get { return (_project.OtherProductCodes != null && _project.OtherProductCodes.ContainsKey(Module)) ? _project.OtherProductCodes[Module] : null; }
        }

        public MarinerSystem(ProgramInitialization initialization)
        {
            _initialization = initialization;

            CommonProgrammInfo.ProjectName projectType;
            
            // On a failed parse TryParse leaves projectType at the enum's default value, and the
            // lookup below still runs with it.
            if (!Enum.TryParse<CommonProgrammInfo.ProjectName>(initialization.Project, out projectType))
                AppManager.WriteLog("Project is unknown!");

            // SingleOrDefault gives null when no project matches and throws if more than one
            // project has the same type.
            _project = ProjectVariants.Projects.SingleOrDefault(p => p.ProjectType == projectType);

            if (_project == null)
                AppManager.WriteLog("Project is not declared!");
        }

        private string moduleName
        {
            get
            {
                // Shipping, Transport and MaritimeChannel use their enum names as labels, and the
                // two Independent modules get readable labels. Any other module, the
                // administration PC one included, gives null; Name and RequiredInstallFolder never
                // ask for it in that case.
                switch (Module)
                { 
                    case CommonProgrammInfo.TypeModule.Shipping :
                    case CommonProgrammInfo.TypeModule.Transport :
                    case CommonProgrammInfo.TypeModule.MaritimeChannel :
                        return this.Module.ToString();
                    case CommonProgrammInfo.TypeModule.Independent_Company :
                        return "Independent Company";
                    case CommonProgrammInfo.TypeModule.Independent_Vessel :
                        return "Independent Ship";
                    default :
                        return null;
                }
            }
        }
    }
}
