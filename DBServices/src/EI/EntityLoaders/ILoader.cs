/*
 * Contract for a loader of one entity type in export/import. A loader selects changed entities
 * page by page through ExportPagenator for export to ships or to the company. It finds entities by
 * local id or by outer id, adds and saves imported data sets within a package, and runs remove
 * commands.
 */
using System.Collections.Generic;
using DBServices.EI.Export.Exporters;
using DBServices.EI.Import;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders
{
    /// <summary>
    /// Загрузчик сущностей для экспорта/импорта.
    /// </summary>
    internal interface ILoader<ChEntity> where ChEntity : IChangingEntity
    {
        List<ChEntity> GetForExportToShip(EIArgs args, ExportPagenator pagenator);

        List<ChEntity> GetForExportToCompany(EIArgs args, ExportPagenator pagenator);

        bool IsDataForExportToCompanyExisted(EIArgs args);

        bool IsDataForExportToShipExisted(EIArgs args);

        List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity);

        ChEntity GetEntityById(int id, bool loadWithReferences);

        /// <summary>
        /// Outer-id lookups also take EIArgs, so one outer id can resolve differently depending on
        /// the exchange arguments.
        /// </summary>
        ChEntity GetEntityByIDOuter(int idOuter, EIArgs args, bool loadWithReferences);

        int? GetEntityIdByIDOuter(int idOuter, EIArgs args);

        bool IsEntityWithIdExisted(int id);

        void AddByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package);

        void SaveByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package);

        void ExecuteRemoveCommands(List<RemoveCommand> cmdList, EIArgs args, ExportImportPackage package);
    }
}
