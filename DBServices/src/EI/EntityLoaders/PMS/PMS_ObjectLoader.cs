using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using DBServices;
using DBServices.EDM;
using DBServices.EI;
using DBServices.EI.EntityLoaders;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_ObjectLoader :
        IEntityOwnedByShipLoader<PMS_Object, pms_Object>
    {
        #region Строительство запросов к базе.

        protected override IQueryable<pms_Object> GetForExportToCompany(MainContext context)
        {
            //Поскольку нет специального подхода к запросу для компании, управляемого параметрами args -
            //используем общий запрос.
            return getForExportWithCommonReference(context);
        }

        /// <summary>
        /// Both the old copy and its sub-link change info are included, because the conditions
        /// below check each ModifyDate.
        /// </summary>
        protected override IQueryable<pms_Object> GetForExportToShip(MainContext context)
        {
            //Помимо общих ссылок загружаем ссылки характерные для клиента.
            return getForExportWithCommonReference(context).
                Include(PMS_TObject.EntityName + "." + ChangeInfoRecord.EntityName).
                Include(PMS_TObject.EntityNameSubLink + "." + ChangeInfoRecord.EntityName);
        }

        /// <summary>
        /// All conditions in the list must hold for an equipment item to be exported to the ship.
        /// </summary>
        protected override List<Expression<Func<pms_Object, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            List<Expression<Func<pms_Object, bool>>> lc =
                new List<Expression<Func<pms_Object, bool>>>();

            // 0. Позиция оборудования имеется на выбранном судне.
            if (args.IdShip.HasValue)
                lc.Add(item => item.IdShip == args.IdShip.Value);

            // 1. На основной базе со статусом NORMAL: старых копий не было или они
            // были уже перенесены со статусом WAITING (для каждой старой копии). 
            lc.Add(item => item.pms_TObject == null ||
                item.pms_TObject.C_ChangeInfo.ModifyDate < args.CurrentPackageDate);
            // An item is held back if either of its old-copy records was modified on or after the
            // current package date.
            lc.Add(item => item.pms_TObjectSubLink == null ||
                item.pms_TObjectSubLink.C_ChangeInfo.ModifyDate < args.CurrentPackageDate);

            // 2. На основной базе не было экспортированных новых записей,  
            // которые не экспортировались, или они были изменены после последнего экспорта
            // а также для новых записей старых копий, появившихся после экспорта вложений.
            if (args.LastPackageDate.HasValue)
                lc.Add(item =>
                    (!item.C_ChangeInfo.ExportDate.HasValue ||
                    item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate ||
                    (item.pms_TObject != null &&
                    item.pms_TObject.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value) ||
                    (item.pms_TObjectSubLink != null &&
                    item.pms_TObjectSubLink.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value)));

            return lc;
        }      

        #region private methods

        private System.Data.Objects.ObjectQuery<pms_Object> getForExportWithCommonReference(MainContext context)
        {
            //Общие характерные для всех сценариев экспорта ссылки.
            return context.pms_Objects.
                Include(ChangeInfoRecord.EntityName).
                Include(PMS_Object.EntityNameParent).
                Include(PMS_Partition.EntityName);
        }
        #endregion
        #endregion

        #region 2-я группа методов загрузки определённой сущности - загрузка по внутреннему Id и внешнему IDOuter.

        protected override IQueryable<pms_Object> GetAllForLoadingByIdOrIDOuter(
            MainContext context, bool loadWithReferences)
        {
            System.Data.Objects.ObjectQuery<pms_Object> allEntities = context.pms_Objects;

            // The old-copy collection is included so that CreateEntityLoadedByIdOrIDOuter can
            // build the old copy without another query.
            if (loadWithReferences)
                allEntities = allEntities.
                    Include(ChangeInfoRecord.EntityName).
                    Include(PMS_TObject.EntityName).
                    Include(PMS_TObject.EntityNameSubLink).
                    Include(PMS_Object_OldCopy.EntitySetName);

            return allEntities;
        }

        protected override List<Expression<Func<pms_Object, bool>>> GetConditionsForLoadEntityByIDOuter(
            int? shipId)
        {
            List<Expression<Func<pms_Object, bool>>> conditions =
                new List<Expression<Func<pms_Object, bool>>>();

            if (shipId.HasValue)
                conditions.Add(item => item.IdShip == shipId.Value);

            return conditions;
        }
        #endregion

        #region 3-я группа методов загрузки сущности - создание объектного представления.

        protected override PMS_Object CreateEntity(pms_Object c_entity)
        {
            return new PMS_Object(c_entity);
        }

        /// <summary>
        /// The old copy is attached only when the collection was already loaded. Otherwise it stays
        /// unset and no query is sent.
        /// </summary>
        protected override PMS_Object CreateEntityLoadedByIdOrIDOuter(pms_Object c_entity, MainContext context)
        {
            PMS_Object entity = new PMS_Object(c_entity, context);

            //Создание объекта ОСНОВНАЯ КОПИЯ выполняется по необходимости.
            //Даже если entity уже созан запрос не выполняется.
            if (c_entity.pms_Object_OldCopies.IsLoaded)
            {
                // Only the first old-copy record is used.
                pms_Object_OldCopy c_oldCopy = c_entity.pms_Object_OldCopies.FirstOrDefault();
                if (c_oldCopy != null)
                    entity.OldCopy = new PMS_Object_OldCopy(c_oldCopy, entity);
            }

            return entity;
        }     
        #endregion
        
        #region 4-я группа методов сохранения сущности.

        /// <summary>
        /// The parent is added first so it gets its Id, and each child gets that Id before it is
        /// added. The whole subtree is added depth-first in the same transaction.
        /// </summary>
        protected internal override void AddByImportInTransact(PMS_Object entity,
            ref List<UsedContext> listUsedContext)
        {
            //Сохранение новой записи с присвоением Id.
            entity.AddInTransact(ref listUsedContext);

            //Все вложенные позиции (рекурсивно).
            if (entity.ObjectChildren != null)
            {
                foreach (PMS_Object objChild in entity.ObjectChildren)
                {
                    objChild.IdParent = entity.Id;
                    AddByImportInTransact(objChild, ref listUsedContext);
                }
            }
        }

        protected internal override void SaveByImportInTransact(PMS_Object entity,
            ref List<UsedContext> listUsedContext)
        {
            base.SaveByImportInTransact(entity, ref listUsedContext);
           
            //Добавление в базу новой записи ОсновнаяКопия.
            if (entity.OldCopy is PMS_EntityOldCopy)
            {
                PMS_EntityOldCopy oldCopy = entity.OldCopy as PMS_EntityOldCopy;

                //Новая запись ОСНОВНАЯ копия.
                if (oldCopy.Id == 0)
                    oldCopy.AddInTransact(ref listUsedContext);
            }
        }

        /// <summary>
        /// Deletes an item together with its subtree. Children in the NormalOnlyEdit or Waiting
        /// state are kept but detached from the parent.
        /// </summary>
        protected internal override void DeleteByRemoveCommandInTransact(PMS_Object entity,
            ref List<UsedContext> listUsedContext)
        {
            //Загрузка списка дочерних элементов для их удаления.
            entity.LoadChildren(false, false, null);
            // The children must be loaded first, because ObjectChildren is iterated straight
            // after.
            PMS_Object imitator;

            foreach (var child in entity.ObjectChildren)
            {
                //Если позиция в состоянии NormalOnlyEdit или Waiting - сохранение с удалением ссылки на родителя.
                if (child.State.HasValue && (
                    child.State.Value == EntityState.NormalOnlyEdit ||
                    child.State.Value == EntityState.Waiting))
                {
                    //Создание имитатора с сохранением оригинала в головной компании.
                    imitator =
                        ChangingEntityManager<PMS_Object>.CreateSelfImitator(child);
                    // The child is detached through a self-imitator with no parent, so the
                    // original stays at the head office.
                    imitator.IdParent = null;

                    // This save goes through its own Save call rather than the listUsedContext
                    // used by the other steps.
                    imitator.Save(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                }

                //Иначе - удаление позиции.
                else
                    DeleteByRemoveCommandInTransact(child, ref listUsedContext);
            }

            //Удаление позиции субтаблицы и её иерархии реализовано в вызове
            //в OnBeforeDelete, поскольку так проще и на выходе без задержки.
            //При массовых объёмах данных - надо будет возможно менять.
            entity.DeleteObjPropertiesInTransact(ref listUsedContext);

            //Удаление.
            ChangingEntityManager<PMS_Object>.DeleteInTransact(entity, false, ref listUsedContext);
        }
        #endregion
    }
}
