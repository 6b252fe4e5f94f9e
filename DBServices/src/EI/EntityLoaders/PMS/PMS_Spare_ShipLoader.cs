/*
 * Supplies the ship-owned import/export loader for a ship's spare record and its shared
 * spare-library entry. Ship export filters on the change info of both the ship record and the
 * library record. Loading with references also pulls the library's old copies, which become the
 * spare's OldCopy. Import adds the library spare first, then the ship record, then its object and
 * job links in that order. Remove commands either deactivate the spare or remove the ship record,
 * depending on the program version of the sender.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.UsualEntity;
using BaseLib;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_Spare_ShipLoader : IEntityOwnedByShipLoader<PMS_Spare_Ship, pms_Spare_Ship>
    {
        protected override IQueryable<pms_Spare_Ship> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }
        protected override IQueryable<pms_Spare_Ship> GetForExportToShip(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }
        protected override List<Expression<Func<pms_Spare_Ship, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // Starts from an empty list, not the base conditions, so every export filter for this
            // type is set here.
            var result = new List<Expression<Func<pms_Spare_Ship, bool>>>();
            if (args.IdShip.HasValue)
                result.Add(item => item.IdShip == args.IdShip.Value);
            // A ship record is exported only if its library spare was last modified before the
            // current package date.
            result.Add(item => item.pms_SpareLib.C_ChangeInfo.ModifyDate < args.CurrentPackageDate);
            // With a previous package date, a row also needs one of three things: no export yet, a
            // change after its last export, or a library spare modified after the previous
            // package. Without that date, this extra filter is not added.
            if (args.LastPackageDate.HasValue)
                result.Add(item => item.C_ChangeInfo.ExportDate == null ||
                    item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate ||
                    item.pms_SpareLib.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value);
            return result;
        }
        private ObjectQuery<pms_Spare_Ship> getForExportWithCommonReference(MainContext context)
        {
            // Each row is loaded with its own change info and with the change info of its library
            // spare.
            return context.pms_Spare_Ships.Include(ChangeInfoRecord.EntityName).
                Include(PMS_SpareLib.EntityName + "." + ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_Spare_Ship> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_Spare_Ship> result = context.pms_Spare_Ships;
            if (loadWithReferences)
            {
                // Also includes the library spare's old copies, which
                // CreateEntityLoadedByIdOrIDOuter reads only when they are loaded.
                result = result.Include(ChangeInfoRecord.EntityName).
                    Include(PMS_SpareLib.EntityName + "." + ChangeInfoRecord.EntityName).
                    Include(PMS_SpareLib.EntityName + "." + PMS_SpareLib_OldCopy.EntitySetName);
            }
            return result;
        }
        protected override List<Expression<Func<pms_Spare_Ship, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var result = new List<Expression<Func<pms_Spare_Ship, bool>>>();
            if (shipId.HasValue)
                result.Add(item => item.IdShip == shipId.Value);
            return result;
        }

        protected override PMS_Spare_Ship CreateEntity(pms_Spare_Ship c_entity)
        {
            return new PMS_Spare_Ship(c_entity);
        }
        protected override PMS_Spare_Ship CreateEntityLoadedByIdOrIDOuter(pms_Spare_Ship c_entity, MainContext context)
        {
            var entity = new PMS_Spare_Ship(c_entity, context);
            // When the old copies were not loaded (loadWithReferences was false), OldCopy is left
            // unset. Otherwise only the first old copy, if any, is wrapped and attached to the
            // spare.
            if (c_entity.pms_SpareLib.pms_SpareLib_OldCopies.IsLoaded)
            {
                var oldCopyEntity = c_entity.pms_SpareLib.pms_SpareLib_OldCopies.FirstOrDefault();
                if (oldCopyEntity != null)
                    entity.Spare.OldCopy = new PMS_SpareLib_OldCopy(oldCopyEntity, entity.Spare);
            }
            return entity;
        }
        //В случае отсутствия данной ф-ии в PMS_Spare_ShipLoader - при экспорте Ballast Exh Rcv только BASE_Spare.Active = false - для устновки ExportDate в PMS_Spare
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(PMS_Spare_Ship exportedEntity)
        {
            List<ChangeInfoRecord> result = base.CollectChangeInfoOfExportedEntity(exportedEntity);
            // The imitator record for the library spare is added only in the Company module; in
            // other modules, only the base change-info list is returned.
            if (AppManager.CommonInfo.Module == CommonProgrammInfo.TypeModule.Company)
                result.Add(ChangingEntityManager.CreateChangeInfoImitator(exportedEntity.Spare));
            return result;
        }

        //Т.к. может быть изменен спец.свойств запасной части, необходимо сделать PMS_Spare_Ship нативным для судна
        protected internal override void AddByImportInTransact(PMS_Spare_Ship entity, ref List<UsedContext> listUsedContext)
        {
            //Пришло складываение из судна с Id !=0 то контекст уже есть - запасная часть пришла изменившейся
            entity.Spare.AddInTransact(ref listUsedContext);
            // The library spare must be added before the ship record so that its Id can be copied
            // into IdSpareLib. The ship record is then added, and its Id is what the links below
            // point to.
            entity.IdSpareLib = entity.Spare.Id;
            entity.AddInTransact(ref listUsedContext);
            if (entity.ObjectSpareList != null)
                foreach (PMS_Object_Spare currEntity in entity.ObjectSpareList)
                    if (currEntity.Id > 0)
                    {
                        //будет изменяться - текущий контекcт в AttachEntityToNewContext не нужен - подаем null
                        if (currEntity._context == null) currEntity.AttachEntityToNewContext();
                        currEntity.IdSpare = entity.Id;
                        currEntity.Save();
                    }
                    else
                    {
                        currEntity.IdSpare = entity.Id;
                        currEntity.AddInTransact(ref listUsedContext);
                    }
            //PMS_Ob_Spare_Ship - не упр - нужен коммит
            if (entity.JobSpareList != null)
                foreach (PMS_Job_Spare currEntity in entity.JobSpareList)
                    if (currEntity.Id > 0)
                    {
                        //будет изменяться - текущий контекcт в AttachEntityToNewContext не нужен - подаем null
                        if (currEntity._context == null) currEntity.AttachEntityToNewContext();
                        currEntity.IdSpare = entity.Id;
                        currEntity.Save();
                    }
                    else
                    {
                        currEntity.IdSpare = entity.Id;
                        currEntity.AddInTransact(ref listUsedContext);
                    }
        }

        protected internal override void SaveByImportInTransact(PMS_Spare_Ship entity, ref List<UsedContext> listUsedContext)
        {
            //Перед этим без контекстов
            base.SaveByImportInTransact(entity, ref listUsedContext);
            // After the base save, an old copy of type PMS_EntityOldCopy with Id 0 has not been
            // stored yet. It is added in the same transaction.
            if (entity.Spare.OldCopy is PMS_EntityOldCopy)
            {
                var oldCopy = entity.Spare.OldCopy as PMS_EntityOldCopy;
                if (oldCopy.Id == 0)
                    oldCopy.AddInTransact(ref listUsedContext);
            }
        }

        protected internal override void ExecuteRemoveCommandInTransact(RemoveCommand cmd, EIArgs args, ref List<UsedContext> listUsedContext)
        {
            PMS_Spare_Ship entity = null;
            // The lookup uses IdEntity when it is present and falls back to IDEntityOuter
            // otherwise. If neither finds a row, the command does nothing.
            if (cmd.IdEntity != null)
                entity = GetEntityById(cmd.IdEntity.Value, false);
            else if (cmd.IDEntityOuter != null)
                entity = GetEntityByIDOuter(cmd.IDEntityOuter.Value, args, false);
            if (entity != null)
                DeleteByRemoveCommandInTransact(cmd, entity, ref listUsedContext);
        }
        protected internal void DeleteByRemoveCommandInTransact(RemoveCommand cmd, PMS_Spare_Ship entity, ref List<UsedContext> listUsedContext)
        {
            // A command from a version newer than 2.1.4, such as 2.1.5, deactivates the library
            // spare. A command from 2.1.4 or older runs the remove on the ship record itself.
            if (new ProgramVersionComparer().Compare(cmd.ProgramVersion, new ProgramVersion(2, 1, 4)) > 0)
                entity.Spare.SetUnActiveInTransact(ref listUsedContext);
            else
                entity.RemoveCommandExecuteInTransact(ref listUsedContext);
        }
    }
}
