/*
 * Supplies the queries and wrapper construction for SMS document records. The loader derives from
 * the company-owned base and overrides only the ship export query, with no extra predicates.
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
    internal class DMS_SmsDocumentLoader : IEntityOwnedByCompanyLoader<DMS_SmsDocument, dms_smsDocument>
    {
        protected override IQueryable<dms_smsDocument> GetForExportToShip(MainContext context, EI.EIArgs args)
        {
            // Eager-loads change info and the partition named by DMS_SmsPartition.EntityName for
            // every exported row.
            return context.dms_smsDocuments.Include(ChangeInfoRecord.EntityName).Include(DMS_SmsPartition.EntityName);
        }

        protected override IQueryable<dms_smsDocument> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var res = context.dms_smsDocuments as IQueryable<dms_smsDocument>;
            // The partition is not included here; change info is loaded only when the flag is set.
            if (loadWithReferences)
                res = res.Include(ChangeInfoRecord.EntityName);
            return res;
        }

        protected override DMS_SmsDocument CreateEntity(dms_smsDocument c_entity)
        {
            return new DMS_SmsDocument(c_entity);
        }

        protected override DMS_SmsDocument CreateEntityLoadedByIdOrIDOuter(dms_smsDocument c_entity, MainContext context)
        {
            // Passes the context only for wrappers built during id loading.
            return new DMS_SmsDocument(c_entity, context);
        } 
    }
}
