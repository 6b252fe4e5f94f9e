/*
 * Supplies the queries, filters and entity construction for exchanging PMS_Object_Spare records,
 * which belong to a ship through their pms_Object. Both export directions share a query that loads
 * change info, the ship spare and the object, and export to the ship also loads the linked
 * terminal spare's change info. Every entity loaded by id gets a fresh PMS_RefSpare_OldCopy, and
 * on import save that copy is added if it has not been stored yet.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Objects;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    /// <summary>
    /// Загрузчик сущностей PMS_Object_Spare.
    /// </summary>
    internal class PMS_Object_SpareLoader : IEntityOwnedByShipLoader<PMS_Object_Spare, pms_Object_Spare>
    {
        #region IEntityOwnedByShipLoader

        protected override IQueryable<pms_Object_Spare> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override IQueryable<pms_Object_Spare> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context)
                .Include(PMS_TObject_Spare.EntityName + "." + ChangeInfoRecord.EntityName);
        }

        /// <summary>
        /// Filters mirror the job loader, except that the ship is matched through the parent
        /// object. A spare is kept when its terminal spare is absent or was modified before
        /// CurrentPackageDate. Once LastPackageDate is set, only spares that were never exported,
        /// changed since export, or whose terminal spare changed after that date are kept.
        /// </summary>
        protected override List<Expression<Func<pms_Object_Spare, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditions = new List<Expression<Func<pms_Object_Spare, bool>>>();

            //Отбираем по судну
            if (args.IdShip != null)
                conditions.Add(item => item.pms_Object.IdShip == args.IdShip.Value);
            //Отбираем записи которые существуют только на терминале
            conditions.Add(item => item.pms_TObject_Spare == null || item.pms_TObject_Spare.C_ChangeInfo.ModifyDate < args.CurrentPackageDate);
            //Отбираем записи, которые были экспортированны ранее
            if (args.LastPackageDate != null)
                conditions.Add(item => item.C_ChangeInfo.ExportDate == null
                                       || item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate
                                       || (item.pms_TObject_Spare != null && item.pms_TObject_Spare.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value));

            return conditions;
        }

        private ObjectQuery<pms_Object_Spare> getForExportWithCommonReference(MainContext context)
        {
            return context.pms_Object_Spares
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_Spare_Ship.EntityName)
                .Include(PMS_Object.EntityName);
        }

        protected override IQueryable<pms_Object_Spare> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_Object_Spare> query = context.pms_Object_Spares;
            // With references, change info and the linked terminal spare are loaded. Without them,
            // only the spare rows themselves are returned.
            if (loadWithReferences)
                query = query
                    .Include(ChangeInfoRecord.EntityName)
                    .Include(PMS_TObject_Spare.EntityName);

            return query;
        }

        protected override List<Expression<Func<pms_Object_Spare, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            //для объектов на судне не будем загружать какие-либо объекты не относящие к судну
            //кроме системных и связанных с терминалом 
            var conditions = new List<Expression<Func<pms_Object_Spare, bool>>>();

            // The ship is read through the parent object's IdShip, so by-id loading for a ship
            // sees only spares of that ship's objects. Without a ship id, no filter is added.
            if (shipId != null)
                conditions.Add(item => item.pms_Object.IdShip == shipId.Value);

            return conditions;
        }

        protected override PMS_Object_Spare CreateEntity(pms_Object_Spare c_entity)
        {
            return new PMS_Object_Spare(c_entity);
        }

        protected override PMS_Object_Spare CreateEntityLoadedByIdOrIDOuter(pms_Object_Spare c_entity, MainContext context)
        {
            var entity = new PMS_Object_Spare(c_entity, context);
            // No stored copy is looked up here. Every entity loaded by id gets a new old copy
            // built from itself.
            entity.OldCopy = new PMS_RefSpare_OldCopy(entity);
            return entity;
        }

        #endregion

        #region IEntityOwnedByShipSaver

        protected internal override void SaveByImportInTransact(PMS_Object_Spare entity, ref List<UsedContext> listUsedContext)
        {
            base.SaveByImportInTransact(entity, ref listUsedContext);
            // A copy of type PMS_EntityOldCopy with Id 0 is added after the base save through the
            // same list of used contexts. Copies of other types, or ones already stored, are left
            // alone.
            if (entity.OldCopy is PMS_EntityOldCopy)
            {
                var operativeOldCopy = entity.OldCopy as PMS_EntityOldCopy;
                //Если скопия была создана новая, то сохраняем ее
                if (operativeOldCopy.Id == 0)
                    operativeOldCopy.AddInTransact(ref listUsedContext);
            }
        }

        #endregion
    }
}
