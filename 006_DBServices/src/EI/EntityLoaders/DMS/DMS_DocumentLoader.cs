using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using DBServices.DMS;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.DMS
{
    class DMS_DocumentLoader : IEntityOwnedByShipLoader<DMS_Document, dms_Document>
    {
        /// <summary>
        /// Export to company includes the change info and title, so exported documents carry both.
        /// </summary>
        protected override IQueryable<dms_Document> GetForExportToCompany(MainContext Context)
        {
            return Context.dms_Documents
                .Include(ChangeInfoRecord.EntityName)
                .Include(DMS_DocumentTitle.EntityName);
        }

        /// <summary>
        /// Documents go from ships to the company only.
        /// </summary>
        protected override IQueryable<dms_Document> GetForExportToShip(MainContext context)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The change info include is added only when references are requested.
        /// </summary>
        protected override IQueryable<dms_Document> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<dms_Document> query = context.dms_Documents;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        /// <summary>
        /// With no ship id, no condition is added and lookup by IDOuter covers documents of all
        /// ships.
        /// </summary>
        protected override List<Expression<System.Func<dms_Document, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var conditions = new List<Expression<System.Func<dms_Document, bool>>>();
            if (shipId.HasValue)
                conditions.Add(item => item.IdShip == shipId.Value);
            return conditions;
        }

        protected override DMS_Document CreateEntity(dms_Document c_entity)
        {
            return new DMS_Document(c_entity);
        }
        protected override DMS_Document CreateEntityLoadedByIdOrIDOuter(dms_Document c_entity, MainContext context)
        {
            return new DMS_Document(c_entity, context);
        }
    }
}
