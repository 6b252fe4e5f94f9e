using System;

namespace BaseLib.Project_features.Lexcises
{
    /// <summary>
    /// A licence (XML file "License"), issued by the developer and checked by the program against its signature.
    /// </summary>
    [Serializable]
    public class Lexcise
    {
        public Lexcise()
        {
            PublicData = new LexcisePublicData();
            RestrictionData = new LexciseRestrictionData();
        }

        public LexcisePublicData PublicData { get; set; }

        public LexciseRestrictionData RestrictionData { get; set; }
    }

    /// <summary>
    /// Whom a licence (or a licence request) is for.
    /// </summary>
    [Serializable]
    public class LexcisePublicData
    {
        public int InstallationId { get; set; }
        public string CompanyName { get; set; }
        public string VesselName { get; set; }
        public string VesselNumber { get; set; }
        public string VesselFlag { get; set; }
        public string UserName { get; set; }
    }

    /// <summary>
    /// What a licence allows.
    /// </summary>
    [Serializable]
    public class LexciseRestrictionData
    {
        /// <summary>
        /// Serial number of the licence.
        /// </summary>
        public int LexciseId { get; set; }

        /// <summary>
        /// The licence is valid only on the computer with this hardware id.
        /// </summary>
        public bool CheckHardwareBinding { get; set; }
        public string HardwareId { get; set; }
        public string ComputerName { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Period of use in months.
        /// </summary>
        public int? UseDurationPeriodM { get; set; }

        public bool IsDemo { get; set; }
        public bool DisallowSMS { get; set; }
        public bool DisallowEquipage { get; set; }
        public bool DisallowMRV { get; set; }
        public bool DisallowHSEQ { get; set; }
        public bool DisallowPERSONAL { get; set; }
        public bool CanManageSolbeniaTemplates { get; set; }

        /// <summary>
        /// Checksum of the reference tables (0: no check).
        /// </summary>
        public int HashDB { get; set; }
    }
}
