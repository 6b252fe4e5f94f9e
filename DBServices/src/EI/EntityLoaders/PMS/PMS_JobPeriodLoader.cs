/*
 * Loads, filters and saves job period records (pms_JobPeriod) for exchange packages between ships
 * and the company. Both export directions start from one query that includes the period's change
 * info, job and counter; the ship direction also includes the change info of the linked
 * pms_TJobPeriod. Ship export replaces the inherited condition with its own set, while company
 * export keeps the inherited "never exported or modified since export" rule. Loading by id or
 * outer id can attach a stored old copy of the period, and saving during import stores a new old
 * copy after the period itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Linq.Expressions;
using DBServices.EI.EntityLoaders;
using System.Data.Objects;
using DBServices.PMS;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_JobPeriodLoader : IEntityOwnedByShipLoader<DBServices.PMS.PMS_JobPeriod, DBServices.EDM.pms_JobPeriod>
    {
        #region IEntityOwnedByShipLoader
        protected override IQueryable<DBServices.EDM.pms_JobPeriod> GetForExportToCompany(DBServices.EDM.MainContext context)
        {
            return getForExportWithCommonReference(context);
        }
        protected override IQueryable<DBServices.EDM.pms_JobPeriod> GetForExportToShip(DBServices.EDM.MainContext context)
        {
            // The include path is built as "<TJobPeriod entity>.<change info entity>", so the
            // nested change record of the linked TJobPeriod comes with each period.
            return getForExportWithCommonReference(context).Include(string.Format("{0}.{1}", DBServices.PMS.PMS_TJobPeriod.EntityName, DBServices.UsualEntity.ChangeInfoRecord.EntityName));
        }
        /// <summary>
        /// Выдает условия, при которых выгружает запись в пакет на суда
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected override List<System.Linq.Expressions.Expression<Func<DBServices.EDM.pms_JobPeriod, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // Conditions, traced with CurrentPackageDate D2 and LastPackageDate D1: a non-null
            // IdShip keeps only periods of that ship's jobs. A period with a TJobPeriod passes
            // only if that TJobPeriod was modified before D2; one without it always passes. When
            // D1 is set, a period already exported after its last change still goes out if its
            // TJobPeriod changed after D1. When D1 is null the third condition is not added, so
            // export state is not checked.
            List<System.Linq.Expressions.Expression<Func<DBServices.EDM.pms_JobPeriod, bool>>> conditions = new List<Expression<Func<DBServices.EDM.pms_JobPeriod, bool>>>();

            //условие по судну
            if (args.IdShip != null)
                conditions.Add(item => item.pms_Job.IdShip == args.IdShip.Value);
            //запись не должна относиться к действиям, модифицированным на берегу после создания очередного пакета
            conditions.Add(item => (item.pms_TJobPeriod == null)
                || (item.pms_TJobPeriod.C_ChangeInfo.ModifyDate < args.CurrentPackageDate));
            //запись не выгружалась или проведены новые изменения
            if (args.LastPackageDate != null)
                conditions.Add(item => !item.C_ChangeInfo.ExportDate.HasValue || (item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate)
                    || ((item.pms_TJobPeriod != null) && item.pms_TJobPeriod.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value));

            return conditions;
        }
        /// <summary>
        /// Returns ObjectQuery rather than IQueryable so GetForExportToShip can chain another
        /// Include onto it.
        /// </summary>
        private ObjectQuery<DBServices.EDM.pms_JobPeriod> getForExportWithCommonReference(DBServices.EDM.MainContext context)
        {
            return context.pms_JobPeriods
                .Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName)
                .Include(DBServices.PMS.PMS_Job.EntityName)
                .Include(DBServices.PMS.PMS_Object_Counter.EntityName);
        }
        protected override IQueryable<DBServices.EDM.pms_JobPeriod> GetAllForLoadingByIdOrIDOuter(DBServices.EDM.MainContext context, bool loadWithReferences)
        {
            ObjectQuery<DBServices.EDM.pms_JobPeriod> JobPeriods = context.pms_JobPeriods;
            // Including the old-copy collection here is what lets CreateEntityLoadedByIdOrIDOuter
            // find it loaded; with loadWithReferences false no old copy is included.
            if (loadWithReferences)
                JobPeriods = JobPeriods.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName).Include(PMS_TJobPeriod.EntityName)
                                                            .Include(PMS_JobPeriod_OldCopy.EntitySetName);
            return JobPeriods;
        }
        protected override List<System.Linq.Expressions.Expression<Func<DBServices.EDM.pms_JobPeriod, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            List<System.Linq.Expressions.Expression<Func<DBServices.EDM.pms_JobPeriod, bool>>> conditions =
                new List<Expression<Func<DBServices.EDM.pms_JobPeriod, bool>>>();

            if (shipId != null)
                conditions.Add(item => item.pms_Job.IdShip == shipId.Value);

            return conditions;
        }
        /// <summary>
        /// Создает экземпляр сущности, ассоциированный с данными из БД
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override PMS_JobPeriod CreateEntity(DBServices.EDM.pms_JobPeriod c_entity)
        {
            return new PMS_JobPeriod(c_entity);
        }
        protected override PMS_JobPeriod CreateEntityLoadedByIdOrIDOuter(DBServices.EDM.pms_JobPeriod c_entity, DBServices.EDM.MainContext context)
        {
            // The period is bound to the loading context before the old copy, which is given the
            // period as its owner, is attached.
            var jopPeriod = new PMS_JobPeriod(c_entity, context);
            //初始化原上传记录，若存在的话
            if (c_entity.pms_JobPeriod_OldCopies.IsLoaded)
            {
                // Only the first stored old copy is used; an empty collection leaves OldCopy as
                // the constructor set it.
                var oldCopy = c_entity.pms_JobPeriod_OldCopies.FirstOrDefault();
                if (oldCopy != null)
                    jopPeriod.OldCopy = new PMS_JobPeriod_OldCopy(oldCopy, jopPeriod);
            }
            return jopPeriod;
        }
        protected internal override void SaveByImportInTransact(
            PMS_JobPeriod entity, ref List<UsedContext> listUsedContext)
        {
            // The period is saved by the base loader first; the old copy is then added into the
            // same listUsedContext.
            base.SaveByImportInTransact(entity, ref listUsedContext);

            //若有原上传记录，添加新记录
            if (entity.OldCopy is PMS_EntityOldCopy)
            {
                // A null OldCopy or one of another type fails the is test and is skipped.
                PMS_EntityOldCopy oldCopy = entity.OldCopy as PMS_EntityOldCopy;
                // Id 0 marks an old copy not yet stored, so only that one is added; a copy with a
                // non-zero Id is not added again.
                if (oldCopy.Id == 0)
                    oldCopy.AddInTransact(ref listUsedContext);
            }
        }
        #endregion
    }
}
