/*
 * Loads the company-owned mrv_Port reference rows and wraps each in MRV_Port. Ship export takes
 * the set with its change-info navigation eager-loaded and overrides no condition list here.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.PMS.FileInfo;
using DBServices.MRV;
using DBServices.EI.EntityLoaders.ILoaders;



namespace DBServices.EI.EntityLoaders.MRV
{
    internal class MRV_PortLoader : IEntityOwnedByCompanyLoader<MRV_Port, mrv_Port>
    {
        protected override IQueryable<mrv_Port> GetForExportToShip(MainContext context, EIArgs args)
        {
            return ((DbQuery<mrv_Port>)context.mrv_Ports).Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<mrv_Port> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // A lookup by id or outer id includes change info only when loadWithReferences is
            // true. The context is passed to the entity constructor for these lookups.
            DbQuery<mrv_Port> query = context.mrv_Ports;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override MRV_Port CreateEntity(mrv_Port c_entity)
        {
            return new MRV_Port(c_entity);
        }

        protected override MRV_Port CreateEntityLoadedByIdOrIDOuter(mrv_Port c_entity, MainContext context)
        {
            return new MRV_Port(c_entity, context);
        }



    }
}
