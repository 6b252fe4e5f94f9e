/*
 * Static helpers for PMS changing entities. The generic class makes copies that keep only ids and
 * remove commands, deletes through those copies, and deletes or accepts lists of entities in one
 * shared context. Each context it saves is recorded in the caller's transaction list. The plain
 * class adds remove commands to that list, and it builds change records, either as copies that
 * hold only an id or as new records stamped with the current user and time.
 */
using System;
using System.Collections.Generic;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Data.Objects;

namespace DBServices.PMS
{
    public static class ChangingEntityManager<ChangEntity>
        where ChangEntity : PMS_ChangingEntity
    {
        /// <summary>
        /// The copy keeps the ids, IDOuter and remove commands, and it is attached to a fresh
        /// context before it gets its change-info copy. Deletes then act on the copy instead of the
        /// caller's object.
        /// </summary>
        public static ChangEntity CreateSelfImitator(ChangEntity entity)
        {
            var imitator = entity.SelfConstructor<ChangEntity>();
            imitator.Id = entity.Id;
            imitator.IdChangeInfo = entity.IdChangeInfo;
            imitator.IDOuter = entity.IDOuter;

            imitator.RemoveCommand = entity.RemoveCommand;
            imitator.RemoveCommandsForEachShip = entity.RemoveCommandsForEachShip;

            imitator.AttachEntityToNewContext(null);
            ChangingEntityManager.SetChangeInfoImitatorToEntity(imitator);
            return imitator;
        }

        /// <summary>
        /// Full deletion also removes related entities; otherwise only the entity itself is
        /// deleted.
        /// </summary>
        public static void Delete(ChangEntity entity, bool isFullDeleting)
        {
            var imitator = CreateSelfImitator(entity);
            if (isFullDeleting)
                imitator.DeleteWithRelatedEntities();
            else
                imitator.Delete();
        }

        internal static void DeleteInTransact(ChangEntity entity, bool isFullDeleting, ref List<UsedContext> listUsedContext)
        {
            var imitator = CreateSelfImitator(entity);
            if (isFullDeleting)
                imitator.DeleteWithRelatedEntitiesInTransact(ref listUsedContext);
            else
                imitator.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// All entities in the list are checked on one shared context, which is saved once and then
        /// added to the transaction list. An empty or null list returns before any context is
        /// created.
        /// </summary>
        internal static void DeleteEntityListInTransact(List<ChangEntity> entityList, ref List<UsedContext> listUsedContext)
        {
            if (entityList == null || entityList.Count == 0) return;

            var context = MainEntity.CreateCurrentContext();

            foreach (var cre in entityList)
                cre.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);

            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Works like the list delete: one shared context, one save, and one transaction entry. The
        /// given delegate is passed to each entity's accept check.
        /// </summary>
        internal static void AcceptEntityListInTransact(List<ChangEntity> entityList, ref List<UsedContext> listUsedContext, 
            PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo)
        {
            if (entityList == null || entityList.Count == 0) return;

            var context = MainEntity.CreateCurrentContext();

            foreach (var cre in entityList)
                cre.CheckForAcceptInTransact(updateChangeInfo, context);

            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }
    }

    public static class ChangingEntityManager
    {
        /// <summary>
        /// Saves the command at once and records its context in the transaction list; a null
        /// command does nothing.
        /// </summary>
        internal static void AddRemoveCommandInTransact(RemoveCommand command, ref List<UsedContext> listUsedContext)
        {
            if (command == null) return;

            command.Add(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(command._context, true));
        }

        internal static void AddRemoveCommandListInTransact(List<RemoveCommand> commandList, ref List<UsedContext> listUsedContext)
        {
            if (commandList == null || commandList.Count == 0) return;

            foreach (var c in commandList)
            {
                c.Add(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(c._context, true));
            }
        }

        /// <summary>
        /// The copy is attached to the given context or, failing that, to the entity's current one.
        /// </summary>
        internal static void SetChangeInfoImitatorToEntity(PMS_ChangingEntity entity, MainContext context = null)
        {
            entity.ChangeInfo = CreateChangeInfoImitator(entity);
            // No stored change record (IdChangeInfo 0 or less): ChangeInfo stays null and nothing
            // is attached.
            if (entity.ChangeInfo == null)
                return;
            if (context != null)
                entity.ChangeInfo.AttachEntityToNewContext(context);
            else
                entity.ChangeInfo.AttachEntityToNewContext(entity._currentContext);
        }

        /// <summary>
        /// Returns null when IdChangeInfo is 0 or less. Otherwise it copies the loaded change
        /// record, keeping its State, or builds one from the id alone.
        /// </summary>
        public static ChangeInfoRecord CreateChangeInfoImitator(PMS_ChangingEntity entity)
        {
            if (entity.IdChangeInfo > 0)
                return entity.ChangeInfo != null ? 
                    CreateChangeInfoImitator(entity.ChangeInfo) : 
                    CreateChangeInfoImitator(entity.IdChangeInfo);
            return null;
        }

        public static ChangeInfoRecord CreateChangeInfoImitator(ChangeInfoRecord ChangeInfo)
        {
            var imitator = CreateChangeInfoImitator(ChangeInfo.Id);
            imitator.State = ChangeInfo.State;
            return imitator;
        }

        /// <summary>
        /// Only the Id is set; every other field keeps its default.
        /// </summary>
        public static ChangeInfoRecord CreateChangeInfoImitator(int IdChangeInfo)
        {
            return new ChangeInfoRecord() { Id = IdChangeInfo };
        }

        /// <summary>
        /// In the PMS module, entities implementing PMS_INotRequiredAcceptByCompany start as Normal
        /// and all others start as NormalOnlyEdit. In any other module, every new entity starts as
        /// Normal.
        /// </summary>
        private static EntityState getStateForNewEntity<ChangEntity>(ChangEntity entity)
            where ChangEntity : PMS_ChangingEntity
        {
            if (BaseLib.AppManager.CommonInfo.Module == BaseLib.CommonProgrammInfo.TypeModule.PMS)
            {
                if( entity is PMS_INotRequiredAcceptByCompany )
                    return EntityState.Normal;
                else
                    return EntityState.NormalOnlyEdit;
            }
            return EntityState.Normal;
        }

        public static void SetChangeInfoForNewEntity<ChangEntity>(ChangEntity entity)
            where ChangEntity : PMS_ChangingEntity
        {
            entity.ChangeInfo = CreateChangeInfo(entity);
        }

        /// <summary>
        /// A single DateTime.Now is used for both dates, so a new record's creation and
        /// modification times are equal. The current user is set as both editor and creator.
        /// </summary>
        internal static ChangeInfoRecord CreateChangeInfo<ChangEntity>(ChangEntity entity)
            where ChangEntity : PMS_ChangingEntity
        {
            var now = DateTime.Now;
            return new ChangeInfoRecord()
            {
                IdUser = BaseLib.AppManager.CurrentUser.Id,
                IdUserCreator = BaseLib.AppManager.CurrentUser.Id,
                ModifyDate = now,
                CreateDate = now,
                State = getStateForNewEntity(entity)
            };
        }
    }
}
