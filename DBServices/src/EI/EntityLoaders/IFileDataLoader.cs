/*
 * Abstract loaders that export file-data entities in two directions, to the company and to a ship.
 * The base constructor wires two ExportFileDataService instances to overridable query, condition
 * and construction methods. The ship-owned subclass supplies one shared export condition for both
 * directions and reports change info as a single imitated record.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using DBServices.EDM;
using DBServices.EI.Services;
using DBServices.UsualEntity;


namespace DBServices.EI.EntityLoaders
{
    internal abstract class IFileDataLoader<ChEntity, IC_Entity> : ILogRecordLoader<ChEntity, IC_Entity>

        where ChEntity : IChangingEntityFileInfo<IC_Entity>
        where IC_Entity : class, IC_FileInfoWithChangeInfo
    {

        protected IFileDataLoader()
        {
            // Delegates bound to overridable methods call the most derived override when they are
            // invoked later, so subclasses decide what each exporter reads. Both exporters share
            // CreateEntity and get true as their first argument.
            _ExporterToCompany = new ExportFileDataService<ChEntity, IC_Entity>(true,
                            new ExportService<ChEntity, IC_Entity>.GetIC_EntitiesMethod(GetForExportToCompany),
                            new ExportService<ChEntity, IC_Entity>.GetConditionsMethod(GetConditionsForExportToCompany),
                            new ExportService<ChEntity, IC_Entity>.EntityConstructor(CreateEntity));

            _ExporterToShip = new ExportFileDataService<ChEntity, IC_Entity>(
                            true,
                            new ExportService<ChEntity, IC_Entity>.GetIC_EntitiesMethod(GetForExportToShip),
                            new ExportService<ChEntity, IC_Entity>.GetConditionsMethod(GetConditionsForExportToShip),
                            new ExportService<ChEntity, IC_Entity>.EntityConstructor(CreateEntity));
        }
    }

    internal abstract class IFileDataOwnedByShipLoader<ChEntity, IC_Entity> : IFileDataLoader<ChEntity, IC_Entity>
        where ChEntity : IChangingEntityFileInfo<IC_Entity>
        where IC_Entity : class, IC_FileInfoWithChangeInfo
    {
        /// <summary>
        /// The args parameter is ignored, so ship and company exports apply the same rule.
        /// </summary>
        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            return GetConditionsForExportCommon();
        }

        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            return GetConditionsForExportCommon();
        }

        protected virtual List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportCommon()
        {
            // Selects rows that were never exported or were modified after their last export.
            // ExportDate 10:00 with ModifyDate 11:00 is included; equal times are not. It stays an
            // expression so the query provider can translate it.
            return new List<Expression<Func<IC_Entity, bool>>>()
            { 
                item => (item.C_ChangeInfoFileData.ExportDate == null || item.C_ChangeInfoFileData.ExportDate < item.C_ChangeInfoFileData.ModifyDate)
            };
        }
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            // Builds one imitator record from the entity's file-data change info instead of
            // collecting several records.
            ChangeInfoRecord imitator = ChangingEntityManager.CreateChangeInfoImitator(exportedEntity.ChangeInfoFileData);
            return new List<ChangeInfoRecord>() { imitator };
        }
    }
}
