/*
 * Builds the queries used to export and look up documents owned by ships. Export to the company
 * loads documents together with their change info and titles, while export to ships is not
 * supported. Lookups by id or IDOuter can be narrowed to one ship by the conditions here, and two
 * helpers find a document's id from its title's Id or IDOuter.
 */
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
        /// Both includes are needed so that change info and title travel with each exported
        /// document.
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
        /// References are included only on request; without them ChangeInfo is not loaded with each
        /// document.
        /// </summary>
        protected override IQueryable<dms_Document> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<dms_Document> query = context.dms_Documents;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        /// <summary>
        /// A null shipId gives an empty list, so the lookup spans all ships.
        /// </summary>
        protected override List<Expression<System.Func<dms_Document, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var conditions = new List<Expression<System.Func<dms_Document, bool>>>();
            if (shipId.HasValue)
                conditions.Add(item => item.IdShip == shipId.Value);
            return conditions;
        }

        /// <summary>
        /// Id of the document of the given title, or null; the ship filter is the one of the
        /// lookup by IDOuter.
        /// </summary>
        public int? GetDocumentIdByDocumentTitleId(int docTitleId, int? idShip)
        {
            return getDocumentId(item => item.IdDocumentTitle == docTitleId, idShip);
        }

        /// <summary>
        /// Same lookup keyed by the title's IDOuter.
        /// </summary>
        public int? GetDocumentIdByDocumentTitleIDOuter(int docTitleIDOuter, int? idShip)
        {
            return getDocumentId(item => item.dms_DocumentTitle.IDOuter == docTitleIDOuter, idShip);
        }

        /// <summary>
        /// Runs on its own short-lived context, which is disposed before the id is returned. The
        /// ship conditions are added with further Where calls, so they are combined with the given
        /// condition using AND.
        /// </summary>
        private int? getDocumentId(Expression<System.Func<dms_Document, bool>> condition, int? idShip)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<dms_Document> query = context.dms_Documents.Where(condition);
                foreach (var shipCondition in GetConditionsForLoadEntityByIDOuter(idShip))
                    query = query.Where(shipCondition);
                // Projecting to int? makes FirstOrDefault return null when no document matches,
                // instead of 0.
                return query.Select(item => (int?)item.Id).FirstOrDefault();
            }
        }

        protected override DMS_Document CreateEntity(dms_Document c_entity)
        {
            return new DMS_Document(c_entity);
        }
        /// <summary>
        /// This variant keeps the context the document was loaded in, so it can later be changed
        /// and saved there.
        /// </summary>
        protected override DMS_Document CreateEntityLoadedByIdOrIDOuter(dms_Document c_entity, MainContext context)
        {
            return new DMS_Document(c_entity, context);
        }
    }
}
