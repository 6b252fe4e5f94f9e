/*
 * Supplies the queries and wrapper construction for SMS change document records. The loader
 * derives from the company-owned base and overrides only the ship export query, adding no filter
 * predicates.
 */
using DBServices.DMS;
using DBServices.UsualEntity;
using DBServices.EI.EntityLoaders.ILoaders;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;

namespace DBServices.EI.EntityLoaders.DMS
{
    internal class DMS_SmsChangeDocumentLoader : IEntityOwnedByCompanyLoader<DMS_SmsChangeDocument, dms_smsChangeDocument>
    {
        protected override IQueryable<dms_smsChangeDocument> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            // Eager-loads change info and the related record named by DMS_SmsDocument.EntityName,
            // so exported rows carry both.
            return context.dms_smsChangeDocuments.Include(ChangeInfoRecord.EntityName).Include(DMS_SmsDocument.EntityName);
        }

        protected override IQueryable<dms_smsChangeDocument> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.dms_smsChangeDocuments as IQueryable<dms_smsChangeDocument>;
            // Loading by id includes change info only, and only when the flag is set.
            if (loadWithReferences)
                res = res.Include(ChangeInfoRecord.EntityName);
            return res;
        }

        protected override DMS_SmsChangeDocument CreateEntity(dms_smsChangeDocument c_entity)
        {
            return new DMS_SmsChangeDocument(c_entity);
        }

        protected override DMS_SmsChangeDocument CreateEntityLoadedByIdOrIDOuter(dms_smsChangeDocument c_entity, MainContext context)
        {
            // The context goes only to wrappers built during id loading.
            return new DMS_SmsChangeDocument(c_entity, context);
        }
    }
}
