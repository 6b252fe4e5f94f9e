/*
 * Middle layer that builds the export and import services of IBaseLoader from abstract hooks. For
 * each direction a subclass provides a base query and a list of filter expressions built from the
 * EIArgs, plus one CreateEntity factory that both export services share. Import and removal are
 * routed back through the overridable InTransact methods below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Linq.Expressions;
using DBServices.EI.Export.Exporters;
using DBServices.EI.Services;
using DBServices.EI.Import;

namespace DBServices.EI.EntityLoaders
{
    abstract class ILogRecordLoader<ChEntity, IC_Entity> : IBaseLoader<ChEntity, IC_Entity>
        where ChEntity : IChangingLogRecord<IC_Entity>
        where IC_Entity : class, IC_LogRecordWithChangeInfo
    {
        abstract protected IQueryable<IC_Entity> GetForExportToCompany(MainContext Context);
        abstract protected List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args);

        abstract protected IQueryable<IC_Entity> GetForExportToShip(MainContext Context);
        abstract protected List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args);

        abstract protected ChEntity CreateEntity(IC_Entity c_entity);

        protected ILogRecordLoader()
            : base()
        {
            _ExporterToCompany = new ExportService<ChEntity, IC_Entity>(true, GetForExportToCompany, GetConditionsForExportToCompany, CreateEntity);
            _ExporterToShip = new ExportService<ChEntity, IC_Entity>(true, GetForExportToShip, GetConditionsForExportToShip, CreateEntity);
            // Method groups bound here dispatch to the most-derived overrides, so a subclass
            // changes import behaviour by overriding these hooks rather than replacing the
            // service.
            _ImportService = new ImportService<ChEntity>(AddByImportInTransact, SaveByImportInTransact, ExecuteRemoveCommandInTransact);
        }

        /// <summary>
        /// The used-context list is passed by ref so the entity's own add or save can extend or
        /// replace it within the ongoing transaction.
        /// </summary>
        virtual protected internal void AddByImportInTransact(ChEntity entity, ref List<UsedContext> listUsedContext)
        {
            entity.AddByImportInTransact(ref listUsedContext);
        }

        virtual protected internal void SaveByImportInTransact(ChEntity entity, ref List<UsedContext> listUsedContext)
        {
            entity.SaveByImportInTransact(ref listUsedContext);
        }
        virtual protected internal void ExecuteRemoveCommandInTransact(RemoveCommand cmd, EIArgs args, ref List<UsedContext> listUsedContext)
        {
            throw new NotImplementedException();
        }
    }

}
