/*
 * Selects ship-specific file rows for export in both directions, wraps them and reads their binary
 * data. The constructor turns the common condition off on both exporters, and the condition lists
 * here start from GetCommonConditionsForExport instead of the base methods. That method compares
 * the modify and export dates of a row and of its file-library entry against the current package
 * date. Ship export also keeps only rows of the given ship.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.EI.EntityLoaders.ILoaders.FileData;
using DBServices.PMS.FileInfo;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_FileData_ShipLoader : IFileDataOwnedByShipLoader<PMS_FileInfo_Ship, pms_FileInfo_Ship>
    {
        public PMS_FileData_ShipLoader()
        {
            // The flag is cleared on both exporter instances when the loader is built; the
            // condition methods below never call their base versions.
            _ExporterToCompany.UseCommonCondition = false;
            _ExporterToShip.UseCommonCondition = false;

        }
        protected override IQueryable<pms_FileInfo_Ship> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }
        protected override List<Expression<Func<pms_FileInfo_Ship, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // Built from the local date rule, not base.GetConditionsForExportToShip.
            List<Expression<Func<pms_FileInfo_Ship, bool>>> conditionList = GetCommonConditionsForExport(args);
            if (args.IdShip != null)
                conditionList.Add(item =>
                    item.IdShip == (int)args.IdShip);
            return conditionList;
        }

        protected override IQueryable<pms_FileInfo_Ship> GetForExportToCompany(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }
        protected override List<Expression<Func<pms_FileInfo_Ship, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            // No ship filter here, so on company export every row passing the date rule qualifies.
            List<Expression<Func<pms_FileInfo_Ship, bool>>> conditionList = GetCommonConditionsForExport(args);
            return conditionList;
        }

        private System.Data.Entity.Infrastructure.DbQuery<pms_FileInfo_Ship> getForExportWithCommonReference(MainContext context)
        {
            return context
                .pms_FileInfo_Ships
                .Include(ChangeInfoRecord.EntityName_FileData)
                .Include(PMS_FileLibInfo.EntityName);
        }
        protected List<Expression<Func<pms_FileInfo_Ship, bool>>> GetCommonConditionsForExport(EIArgs args)
        {
            var conditionList = new List<Expression<Func<pms_FileInfo_Ship, bool>>>();
            // When recovering the date rule is skipped; the list is then empty, and ship export
            // filters by ship alone.
            if (!args.IsRecovering)
            {
                // If the library entry has a ModifyDate before CurrentPackageDate, the row
                // qualifies when never exported or exported before that date, and its own
                // ModifyDate is ignored. Only a null library ModifyDate brings in the row's own
                // ModifyDate under the same rules. Example: library modified day 3, package date
                // day 5, row exported day 2 means selected; exported day 4 means not.
                conditionList.Add(item =>
                    (((item.pms_FileLibInfo.C_ChangeInfoFileData.ModifyDate != null)
                    && (item.pms_FileLibInfo.C_ChangeInfoFileData.ModifyDate < args.CurrentPackageDate))
                    && (!item.C_ChangeInfoFileData.ExportDate.HasValue
                    || (item.C_ChangeInfoFileData.ExportDate < item.pms_FileLibInfo.C_ChangeInfoFileData.ModifyDate)
                    )
                    )
                    || (((item.pms_FileLibInfo.C_ChangeInfoFileData.ModifyDate == null)
                    && (item.C_ChangeInfoFileData.ModifyDate != null)
                    && (item.C_ChangeInfoFileData.ModifyDate < args.CurrentPackageDate))
                    && (!item.C_ChangeInfoFileData.ExportDate.HasValue
                    || (item.C_ChangeInfoFileData.ExportDate < item.C_ChangeInfoFileData.ModifyDate)))
                    );
            }
            return conditionList;
        }
        protected override PMS_FileInfo_Ship CreateEntity(pms_FileInfo_Ship c_entity)
        {
            return new DBServices.PMS.PMS_FileInfo_Ship(c_entity);
        }
        /// <summary>
        /// The id is passed unchanged to the entity's static reader.
        /// </summary>
        public override byte[] GetFileData(int id)
        {
            return PMS_FileInfo_Ship.GetFileData(id);
        }
    }
}
