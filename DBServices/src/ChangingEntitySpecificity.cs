/*
 * Describes how a changing entity moves between company and ship: who manages it, whether one
 * particular ship owns it, and whether export/import runs one way or both ways. The two
 * IsExportedBy flags are derived from the manager and the exchange type.
 */
namespace DBServices
{
    public struct ChangingEntitySpecificity
    {
        public enum Manager
        {
            Company = 0,
            Ship = 1
        }
        public enum ExportImportType
        {
            None = 0, OneWay = 1, TwoWay = 2
        }

        private Manager _ManagedBy;
        public Manager ManagedBy { get { return _ManagedBy; } }
        public bool IsOwnedByParticularShip;
        public ExportImportType ExchangeType;

        /// <summary>
        /// True for two-way exchange, or whenever the ship manages the entity; for example, Company
        /// with OneWay gives false.
        /// </summary>
        public bool IsExportedByShip { get { return ExchangeType == ExportImportType.TwoWay || ManagedBy == ChangingEntitySpecificity.Manager.Ship; } }
        public bool IsExportedByCompany { get { return ExchangeType == ExportImportType.TwoWay || ManagedBy == ChangingEntitySpecificity.Manager.Company; } }

        public ChangingEntitySpecificity(Manager managedBy, ExportImportType exchangeType, bool isOwnedByShip)
        {
            _ManagedBy = managedBy;
            IsOwnedByParticularShip = isOwnedByShip;
            ExchangeType = exchangeType;
        }
    }       
}
