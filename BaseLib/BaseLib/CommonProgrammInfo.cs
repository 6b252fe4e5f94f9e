using System.Collections.Generic;
using System.Linq;

namespace BaseLib
{
    /// <summary>
    /// Identity of the running program: module, version, projects, database versions and the rights given by its licence.
    /// </summary>
    public class CommonProgrammInfo
    {
        /// <summary>
        /// Modules (editions) of the programs. The numbers are stored in the databases and the registry: do not change them.
        /// </summary>
        public enum TypeModule
        {
            General = 0,
            Ship = 1,
            Company = 2,
            Admin = 3,
            Client = 4,
            ClientModule = 5,
            Terminal = 6,
            TerminalDev = 7,
            ShipDev = 8,
            CouDev = 9,
            PMS = 10,
            PMS_Ship = 11,
            MTN_SHIP = 12,
            SpareLib = 13,
            Store = 14,
            Import = 15,
            DELO = 16,
            WorkOnPC = 17,
            WorkOnShip = 18,
            Shipping = 19,
            Transport = 20,
            MaritimeChannel = 21,
            Independent_Company = 22,
            Independent_Vessel = 23,
            Independent_AdministrationPersonalPC = 24
        }

        /// <summary>
        /// Projects (products) that a program may contain.
        /// </summary>
        public enum ProjectName
        {
            SYSTEM_CORE = 0,
            PMS = 1,
            PMC = 2,
            Client = 3,
            Equipage = 4
        }

        public CommonProgrammInfo()
        {
            Projects = new List<ProjectName>();
        }

        #region Program

        public TypeModule Module { get; set; }

        public ProgramVersion Version { get; set; }

        public string ProgramName { get; set; }

        /// <summary>
        /// Name of the program in update packages.
        /// </summary>
        public string ProgramNameForUpdating { get; set; }

        public string DeveloperCompanyName { get; set; }

        /// <summary>
        /// Version of the database structure that the program needs.
        /// </summary>
        public int DBVersionStart { get; set; }

        /// <summary>
        /// Correction of the database that the program needs.
        /// </summary>
        public int CorrectionVersionStart { get; set; }

        public IList<ProjectName> Projects { get; set; }

        public bool HasProject(ProjectName project)
        {
            return Projects != null && Projects.Contains(project);
        }

        public bool HasSingleProject(ProjectName project)
        {
            return Projects != null && Projects.Count == 1 && Projects[0] == project;
        }

        public string GetTypeModuleToString()
        {
            return Module.ToString();
        }

        #endregion

        #region Module

        /// <summary>
        /// The ship module itself.
        /// </summary>
        public bool Module_IsShip
        {
            get { return Module == TypeModule.Ship; }
        }

        /// <summary>
        /// The company module itself.
        /// </summary>
        public bool Module_IsCompany
        {
            get { return Module == TypeModule.Company; }
        }

        /// <summary>
        /// A module that works alone, without exchange with the ship or the company.
        /// </summary>
        public bool Module_IsIndependent
        {
            get
            {
                return Module == TypeModule.Independent_Company
                    || Module == TypeModule.Independent_Vessel
                    || Module == TypeModule.Independent_AdministrationPersonalPC;
            }
        }

        /// <summary>
        /// Any module that works on a ship.
        /// </summary>
        public bool Module_IsTypeShip
        {
            get
            {
                return new[] { TypeModule.Ship, TypeModule.General, TypeModule.ShipDev, TypeModule.PMS_Ship,
                    TypeModule.MTN_SHIP, TypeModule.WorkOnShip, TypeModule.Independent_Vessel }.Contains(Module);
            }
        }

        /// <summary>
        /// Any module that works in the company office.
        /// </summary>
        public bool Module_IsTypeCompany
        {
            get
            {
                return new[] { TypeModule.Company, TypeModule.Admin, TypeModule.CouDev, TypeModule.Independent_Company }.Contains(Module);
            }
        }

        #endregion

        #region Licence data

        public string CompanyName { get; set; }
        public string VesselFlag { get; set; }
        public string VesselName { get; set; }
        public string VesselNumber { get; set; }

        public bool IsDemo { get; set; }
        public bool DisallowSMS { get; set; }
        public bool DisallowEQUIPAGE { get; set; }
        public bool DisallowMRV { get; set; }
        public bool DisallowHSEQ { get; set; }
        public bool DisallowPERSONAL { get; set; }
        public bool CanManageSolbeniaTemplates { get; set; }

        /// <summary>
        /// Checksum of the reference tables that the licence expects (0: no check).
        /// </summary>
        public int HashDB { get; set; }

        #endregion
    }
}
