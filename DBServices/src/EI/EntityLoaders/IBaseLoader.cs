/*
 * Base for per-entity loaders in the export/import layer, where each public method forwards to one
 * of four services held in properties that a derived constructor must assign. Export calls go to a
 * company-direction or ship-direction ExportService, add, save and remove calls go to the
 * ImportService, and single-entity lookups go to the id/outer-id service. The ship-direction
 * methods are virtual so a subclass can replace them, while the company-direction ones are not.
 */
using System.Collections.Generic;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.EI.Export.Exporters;
using DBServices.EI.Services;
using DBServices.EI.Import;

namespace DBServices.EI.EntityLoaders
{
    abstract class IBaseLoader<ChEntity, IC_Entity> : ILoader<ChEntity>
        where ChEntity : IChangingLogRecord<IC_Entity>
        where IC_Entity : class, IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Each concrete loader gathers the change-info records for an entity it has exported.
        /// </summary>
        abstract public List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity);

        /// <summary>
        /// These four service properties stay null until a derived constructor assigns them, and
        /// any forwarding method called while its service is null throws NullReferenceException.
        /// </summary>
        protected internal ExportService<ChEntity, IC_Entity> _ExporterToCompany { get; set; }
        protected internal ExportService<ChEntity, IC_Entity> _ExporterToShip { get; set; }
        protected internal ImportService<ChEntity> _ImportService { get; set; }
        protected internal ILoadByIdOrIDOuterService<ChEntity> _LoadByIdOrIDOuterService { get; set; }

        protected IBaseLoader()
        {
        }

        public List<ChEntity> GetForExportToCompany(EIArgs args, ExportPagenator pagenator)
        {
            return _ExporterToCompany.GetExportData(args, pagenator);
        }

        virtual public List<ChEntity> GetForExportToShip(EIArgs args, ExportPagenator pagenator)
        {
            return _ExporterToShip.GetExportData(args, pagenator);
        }

        public bool IsDataForExportToCompanyExisted(EIArgs args)
        {
            return _ExporterToCompany.IsDataForExportExisted(args);
        }

        virtual public bool IsDataForExportToShipExisted(EIArgs args)
        {
            return _ExporterToShip.IsDataForExportExisted(args);
        }

        /// <summary>
        /// Add and save both pass the whole data set and package through unchanged, leaving all
        /// per-entity handling to the import service.
        /// </summary>
        public void AddByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package)
        {
            _ImportService.AddByImport(dataSet, package);
        }

        public void SaveByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package)
        {
            _ImportService.SaveByImport(dataSet, package);
        }

        public void ExecuteRemoveCommands(List<RemoveCommand> cmdList, EIArgs args, ExportImportPackage package)
        {
            _ImportService.ExecuteRemoveCommandByImport(cmdList, args, package);
        }

        public ChEntity GetEntityById(int id, bool loadWithReferences)
        {
            return _LoadByIdOrIDOuterService.GetEntityById(id, loadWithReferences);
        }

        public ChEntity GetEntityByIDOuter(int idOuter, EIArgs args, bool loadWithReferences)
        {
            return _LoadByIdOrIDOuterService.GetEntityByIDOuter(idOuter, args, loadWithReferences);
        }

        public int? GetEntityIdByIDOuter(int idOuter, EIArgs args)
        {
            return _LoadByIdOrIDOuterService.GetEntityIdByIDOuter(idOuter, args);
        }

        public bool IsEntityWithIdExisted(int id)
        {
            return _LoadByIdOrIDOuterService.IsEntityWithIdExisted(id);
        }
    }
}
