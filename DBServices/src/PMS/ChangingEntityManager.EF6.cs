/*
 * Static helpers that delete or accept changing entities of one entity type and its record type. A
 * single delete first builds a copy through CreateSelfImitator, attached to a new context and
 * given a change info imitator, and then deletes that copy. The list methods queue each entity's
 * work in one fresh context and save it once. They then add that context to the caller's list, so
 * the caller completes the transaction and accepts the changes afterwards.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using BLToolkit.ServiceModel;
using DBServices.EDM;
using ICE.Shared.Entitys;

namespace DBServices.PMS
{
	public static class ChangingEntityManager<ChangEntity, IC_Entity>
		where ChangEntity : PMS_ChangingEntityBase<IC_Entity>
		where IC_Entity : class, IC_LogRecordWithChangeInfo, new()
	{
		#region static Methods

		public static ChangEntity CreateSelfImitator(ChangEntity entity, bool copyAllSimpleProperties = false)
		{
			ChangEntity copyEntity = entity.CreateSelfImitator(copyAllSimpleProperties) as ChangEntity;
			// The copy is attached to a new context before its change info imitator is set, so the
			// imitator is applied to the copy in that context.
			copyEntity.AttachEntityToNewContext(null, true);
			ChangingEntityManager.SetChangeInfoImitatorToEntity(copyEntity, null);
			return copyEntity;
		}

		public static void Delete(ChangEntity entity, bool isFullDeleting)
		{
			// Deletion runs on the copy, not on the passed entity; isFullDeleting chooses between
			// deleting with related entities and deleting the entity alone.
			var copyEntity = ChangingEntityManager<ChangEntity, IC_Entity>.CreateSelfImitator(entity);
			if (isFullDeleting)
				copyEntity.DeleteWithRelatedEntities();
			else
				copyEntity.Delete();
		}

		internal static void DeleteInTransact(ChangEntity entity, bool isFullDeleting, ref List<UsedContext> listUsedContext)
		{
			var copyEntity = ChangingEntityManager<ChangEntity, IC_Entity>.CreateSelfImitator(entity);
			if (isFullDeleting)
				copyEntity.DeleteWithRelatedEntitiesInTransact(ref listUsedContext);
			else
				copyEntity.DeleteInTransact(ref listUsedContext);
		}


		internal static void DeleteEntityListInTransact(List<ChangEntity> entityList, ref List<UsedContext> listUsedContext)
		{
			// Null or empty lists return before any context is created, so nothing is added to
			// listUsedContext.
			if (entityList == null ||
				entityList.Count == 0)
				return;

			// One context gathers the work for every item. Saving with only
			// DetectChangesBeforeSave leaves the changes unaccepted until the caller calls
			// AcceptAllChanges after the transaction completes.
			var context = MainContext.CreateCurrentContext();
			foreach (var item in entityList)
				item.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);

			(context as IObjectContextAdapter).ObjectContext.SaveChanges(System.Data.Entity.Core.Objects.SaveOptions.DetectChangesBeforeSave);
			listUsedContext.Add(new UsedContext(context, true));
		}

		internal static void AcceptEntityListInTransact(List<ChangEntity> entityList, ref List<UsedContext> listUsedContext, UpdateChangeInfoForEntity updateChangeInfo)
		{
			if (entityList == null ||
				entityList.Count == 0)
				return;

			var context = MainContext.CreateCurrentContext();
			foreach (var item in entityList)
				item.CheckForAcceptInTransact(updateChangeInfo, context);

			(context as IObjectContextAdapter).ObjectContext.SaveChanges(System.Data.Entity.Core.Objects.SaveOptions.DetectChangesBeforeSave);
			listUsedContext.Add(new UsedContext(context, true));
		}

		#endregion
	}
}
