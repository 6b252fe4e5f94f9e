using System;

namespace DBServices
{
    internal class EDModel
    {
        public EDMType Type { get; set; }

        public string ConnectionEDM { get; set; }

        public EDModel(EDMType edm)
        {
            Type = edm;
        }

        private string EDMName
        {
            get
            {
                switch (Type)
                {
                    case EDMType.MainEDM:
                        return @"EDM.MainEDM";
                    case EDMType.CrewHoursEDM:
                        return @"CrewHours.EDM";
                    case EDMType.UsualEntity: 
                        return @"EDM.UsualEDM";
                    case EDMType.ExportImportEDM:
                        return @"ShipManager.ExportImportInfoEDM";
                    case EDMType.InspectEditorEDM:
                        return @"FENLATIA.IE_EDM";
                }
                return null;
            }
        }

        public void Initialize(string dbConnectionStr, bool isCompact)
        {
            ConnectionEDM = GetConnectionEDM(EDMName, isCompact, dbConnectionStr);
        }

        private static string GetConnectionEDM(string edmName, bool isCompact, string connectionDbString)
        {
            // Compact databases use the SQL Server Compact 4.0 provider, and all others use
            // SqlClient.
            string provider = isCompact ? "System.Data.SqlServerCe.4.0" : @"System.Data.SqlClient";
            return String.Format(@"metadata=res://*/{0}.csdl|res://*/{0}.ssdl|res://*/{0}.msl;provider={1};provider connection string='{2}'", edmName, provider, connectionDbString);
        }
    }
}
