/*
 * Loads the company-owned mrv_FuelType reference rows and wraps each in MRV_FuelType. Ship export
 * takes the set with its change-info navigation eager-loaded and overrides no condition list here.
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
    internal class MRV_FuelTypeLoader : IEntityOwnedByCompanyLoader<MRV_FuelType, mrv_FuelType>
    {
        protected override IQueryable<mrv_FuelType> GetForExportToShip(MainContext context, EIArgs args)
        {
            return ((DbQuery<mrv_FuelType>)context.mrv_FuelTypes).Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<mrv_FuelType> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            // A lookup by id or outer id loads change info only when loadWithReferences is true.
            // Entities created for lookups are also given the context through their constructor.
            DbQuery<mrv_FuelType> query = context.mrv_FuelTypes;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName);
            return query;
        }

        protected override MRV_FuelType CreateEntity(mrv_FuelType c_entity)
        {
            return new MRV_FuelType(c_entity);
        }

        protected override MRV_FuelType CreateEntityLoadedByIdOrIDOuter(mrv_FuelType c_entity, MainContext context)
        {
            return new MRV_FuelType(c_entity, context);
        }



    }
}
