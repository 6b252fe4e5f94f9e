/*
 * Maps counter rows attached to PMS objects into PMS_Object_Counter entities for export and for
 * lookup by id or outer id. Exports to company and to ship share one query that eager-loads four
 * related records, and ship exports are narrowed to the ship owning the counter's parent object.
 * Lookups load only the change record, and only when asked to, and can be filtered by the same
 * ship. Rows become entities through one of two constructors, depending on which path loaded them.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using System.Data.EntityClient;
using DBServices.UsualEntity;
using System.Linq.Expressions;
using System.Data.Objects;
using DBServices.PMS;

#endregion

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_Object_CounterLoader : IEntityOwnedByShipLoader<PMS_Object_Counter, EDM.pms_Object_Counter>
    {
        protected override IQueryable<EDM.pms_Object_Counter> GetForExportToCompany(EDM.MainContext context)
        {
            return getForExportWithCommonReference(context);
        }
        protected override IQueryable<EDM.pms_Object_Counter> GetForExportToShip(EDM.MainContext context)
        { 
            return getForExportWithCommonReference(context);
        }

        /// <summary>
        /// Keeps the base class conditions and adds a filter on the parent object's ship. With no
        /// IdShip, the base conditions are returned unchanged.
        /// </summary>
        protected override List<Expression<Func<EDM.pms_Object_Counter, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToShip(args);

            if (args.IdShip.HasValue)
                conditions.Add(item => item.pms_Object.IdShip == args.IdShip.Value);

            return conditions;
        }

        private ObjectQuery<EDM.pms_Object_Counter> getForExportWithCommonReference(EDM.MainContext context)
        {
            // Each Include uses the related entity's EntityName as its navigation path, so both
            // export paths fetch the change record, counter, object and counter type.
            return context.pms_Object_Counters.Include(ChangeInfoRecord.EntityName).Include(PMS_Counter.EntityName).Include(PMS_Object.EntityName).Include(PMS_CounterType.EntityName);
        }

        protected override IQueryable<EDM.pms_Object_Counter> GetAllForLoadingByIdOrIDOuter(EDM.MainContext context, bool loadWithReferences)
        {
            // The cast to ObjectQuery is what makes Include available below.
            var c_records = context.pms_Object_Counters as ObjectQuery<EDM.pms_Object_Counter>;
            if (loadWithReferences)
                c_records = c_records.Include(ChangeInfoRecord.EntityName);

            return c_records;
        }

        protected override List<Expression<Func<EDM.pms_Object_Counter, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            // This list starts empty rather than from the base conditions, so a null shipId
            // applies no filter at all.
            var conditions = new List<Expression<Func<EDM.pms_Object_Counter, bool>>>();

            if (shipId.HasValue)
                conditions.Add(item => item.pms_Object.IdShip == shipId.Value);

            return conditions;
        }

        protected override PMS_Object_Counter CreateEntity(EDM.pms_Object_Counter c_entity)
        {
            return new PMS_Object_Counter(c_entity);
        }

        protected override PMS_Object_Counter CreateEntityLoadedByIdOrIDOuter(EDM.pms_Object_Counter c_entity, EDM.MainContext context)
        {
            // Unlike CreateEntity, this also hands the context to the entity.
            return new PMS_Object_Counter(c_entity, context);
        }

    }
}
