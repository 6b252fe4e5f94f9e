/*
 * Builds the queries and entity wrappers used to move document file records (dms_FileInfo) through
 * exchange packages. The records are ship-owned, so export filtering comes from
 * IEntityOwnedByShipLoader: a record goes out when it has never been exported or was modified
 * after its last export. Export runs toward the company only; asking for ship export throws.
 * Loading by id or outer id can pull in change info and file data, and is narrowed to the owning
 * document's ship.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders;
using System.Data.Objects;
using DBServices.DMS;

namespace DBServices.EI.EntityLoaders.DMS
{
    internal class DMS_FileInfoLoader : IEntityOwnedByShipLoader<DMS_FileInfo, DBServices.EDM.dms_FileInfo>
    {
        protected override IQueryable<DBServices.EDM.dms_FileInfo> GetForExportToCompany(DBServices.EDM.MainContext Context)
        {
            // The included paths bring each record's change info, file data and owning document
            // along in the same query, so the exported file arrives with its content and document
            // link.
            return Context.dms_FileInfos.Include(ChangeInfoRecord.EntityName).Include(ChangeInfoRecord.EntityName_FileData).Include(DBServices.DMS.DMS_Document.EntityName);
        }

        /// <summary>
        /// Document files go from ships to the company only.
        /// </summary>
        protected override IQueryable<DBServices.EDM.dms_FileInfo> GetForExportToShip(DBServices.EDM.MainContext context)
        {
            // Any request to build a ship-bound file export fails with NotSupportedException.
            throw new NotSupportedException();
        }

        protected override IQueryable<DBServices.EDM.dms_FileInfo> GetAllForLoadingByIdOrIDOuter(DBServices.EDM.MainContext context, bool loadWithReferences)
        {
            ObjectQuery<DBServices.EDM.dms_FileInfo> Files = context.dms_FileInfos;
            // Include returns a new query instead of changing Files, hence the reassignment;
            // without loadWithReferences the plain set is returned.
            if (loadWithReferences)
                Files = Files.Include(ChangeInfoRecord.EntityName)
                             .Include(ChangeInfoRecord.EntityName_FileData);
            return Files;
        }

        protected override List<System.Linq.Expressions.Expression<Func<DBServices.EDM.dms_FileInfo, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            List<System.Linq.Expressions.Expression<Func<DBServices.EDM.dms_FileInfo, bool>>> conditions =
                new List<Expression<Func<DBServices.EDM.dms_FileInfo, bool>>>();

            // With a null shipId the list stays empty and no ship restriction applies; with shipId
            // 5 only files whose document has IdShip 5 match.
            if (shipId != null)
                conditions.Add(item => item.dms_Document.IdShip == shipId.Value);

            return conditions;
        }

        /// <summary>
        /// Создает экземпляр сущности, ассоциированный с данными из БД
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override DMS_FileInfo CreateEntity(DBServices.EDM.dms_FileInfo c_entity)
        {
            // Wraps the row without a context, unlike CreateEntityLoadedByIdOrIDOuter, which keeps
            // the context used for loading.
            return new DMS_FileInfo(c_entity);
        }
        protected override DMS_FileInfo CreateEntityLoadedByIdOrIDOuter(DBServices.EDM.dms_FileInfo c_entity, DBServices.EDM.MainContext context)
        {
            return new DMS_FileInfo(c_entity, context);
        }
    }
}
