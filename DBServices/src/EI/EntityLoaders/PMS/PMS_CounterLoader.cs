/*
 * Sets how counter records are queried, filtered and turned into entities when exchanged between
 * ship and company, and how imported or remotely removed counters are applied. Export in both
 * directions uses one shared query that eagerly includes change info, partition and counter type,
 * and each direction adds its own conditions to those of the base class. Loading by id or outer id
 * uses a lighter query, limited to active rows and, when a ship is given, to that ship. On import
 * the counter is added first, and then each of its object-counter links is pointed at the
 * counter's local Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.PMS;
using DBServices.EDM;
using System.Data.Objects;
using DBServices.PMS.Job;
using System.Linq.Expressions;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_CounterLoader : IEntityOwnedByShipLoader<PMS_Counter, pms_Counter>
    {
        protected override IQueryable<pms_Counter> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override IQueryable<pms_Counter> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override List<Expression<Func<pms_Counter, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<pms_Counter, bool>>> result = base.GetConditionsForExportToShip(args);

            // When IdShip is null, no ship filter is added, so export to ship covers counters of
            // every ship that pass the base conditions.
            if (args.IdShip != null)
                result.Add(item => item.IdShip == args.IdShip.Value);

            return result;
        }

        protected override List<Expression<Func<pms_Counter, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            List<Expression<Func<pms_Counter, bool>>> result = base.GetConditionsForExportToCompany(args);

            result.Add(item => item.C_ChangeInfo.State != (short)DBServices.UsualEntity.EntityState.Deleted || item.pms_Object_Counters.Any());// т.е. если запись помечена как удаленная, то должны быть объекты-внешние ключи, связанные с этой записью

            return result;
        }



        /// <summary>
        /// Returns ObjectQuery rather than IQueryable because Include is called on ObjectQuery; the
        /// include paths come from the EntityName properties of the related classes.
        /// </summary>
        private ObjectQuery<pms_Counter> getForExportWithCommonReference(MainContext context)
        {
            return context.pms_Counters
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_Partition.EntityName)
                .Include(PMS_CounterType.EntityName);
        }
        protected override IQueryable<pms_Counter> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_Counter> query = context.pms_Counters;

            // This path includes change info only, so partition and counter type are not eagerly
            // loaded here as they are for export.
            if (loadWithReferences)
                query = query
                    .Include(ChangeInfoRecord.EntityName);

            return query;
        }

        protected override List<Expression<Func<pms_Counter, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            List<Expression<Func<pms_Counter, bool>>> result = new List<Expression<Func<pms_Counter, bool>>>();

            if (shipId != null)
                result.Add(item => item.IdShip == shipId.Value);

            // Inactive counters, such as those deactivated by DeleteByRemoveCommandInTransact, are
            // excluded when matching by outer id.
            result.Add(item => item.IsActive);

            return result;
        }

        protected override PMS_Counter CreateEntity(pms_Counter c_entity)
        {
            return new PMS_Counter(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, this overload passes the context, so the entity stays bound to the
        /// context it was loaded with.
        /// </summary>
        protected override PMS_Counter CreateEntityLoadedByIdOrIDOuter(pms_Counter c_entity, MainContext context)
        {
            return new PMS_Counter(c_entity, context);
        }


        protected internal override void AddByImportInTransact(PMS_Counter entity, ref List<UsedContext> listUsedContext)
        {
            // The counter is added first because the loop below copies entity.Id into each link.
            entity.AddInTransact(ref listUsedContext);

            if (entity.ObjectCounterList != null)
            {
                foreach (var objectCounter in entity.ObjectCounterList)
                {
                    //нужно переопределить ключи т.к. все они были посланы от имени контрагента
                    //сохраняем обратно в базу предка + присваеваем новые (локальные ключи)

                    if (objectCounter.Id > 0)
                    {
                        // A link with a positive Id already exists. If it has no context it is
                        // attached to a new one, and it is then saved directly with change
                        // detection rather than through listUsedContext. A link with Id zero or
                        // below is added as a new row in the same transaction list.
                        if (objectCounter._context == null)
                            objectCounter.AttachEntityToNewContext(null);
                        objectCounter.IdCounter = entity.Id;
                        objectCounter.Save(SaveOptions.DetectChangesBeforeSave);
                    }
                    else
                    {
                        objectCounter.IdCounter = entity.Id;

                        objectCounter.AddInTransact(ref listUsedContext);
                    }
                }
            }
        }

        protected internal override void DeleteByRemoveCommandInTransact(PMS_Counter entity, ref List<UsedContext> listUsedContext)
        {
            // Only the counter is deactivated and its delete logged; its object-counter links are
            // left as they are.
            entity.SetUnActiveAndDeleteLog(ref listUsedContext);

            //ничего не делаем здесь по удалению дочерних объектов, т.к. они вообще не интересны (даже не хочется создавать их в контексте)
        }
    }
}
