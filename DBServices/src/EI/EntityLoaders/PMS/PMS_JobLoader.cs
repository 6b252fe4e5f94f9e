/*
 * Supplies the queries, filters and entity construction used when PMS_Job records tied to a ship
 * are exported, imported or loaded by id. Both export directions start from one shared query that
 * eager-loads change info, job type, rank and object. Filter lists are built fresh on each call
 * from EIArgs or a ship id and returned to the caller. On import save, a newly created old copy is
 * added after the job itself.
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
    /// Загрузчик сущностей PMS_Job.
    /// </summary>
    internal class PMS_JobLoader : IEntityOwnedByShipLoader<PMS_Job, pms_Job>
    {
        #region IEntityOwnedByShipLoader

        protected override IQueryable<pms_Job> GetForExportToCompany(MainContext context)
        {
            return getForExportWithCommonReference(context);
        }

        protected override IQueryable<pms_Job> GetForExportToShip(MainContext context)
        {
            // Dotted Include paths load references of the linked terminal job, so each job
            // exported to the ship also carries its terminal job's change info, type and rank.
            return getForExportWithCommonReference(context)
                .Include(PMS_TJob.EntityName + "." + ChangeInfoRecord.EntityName)
                .Include(PMS_TJob.EntityName + "." + PMS_JobType.EntityName)
                .Include(PMS_TJob.EntityName + "." + Rank.EntityName);
        }
        
        protected override List<Expression<Func<pms_Job, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            // Up to three filters are built. The first matches the ship when a ship id is given.
            // The second keeps a job whose terminal job is absent or was modified before
            // CurrentPackageDate: a terminal change at time 10 with the package at 12 is kept, a
            // change at 13 is dropped. The third applies once a previous package exists and keeps
            // only jobs that were never exported, changed after their export, or whose terminal
            // job changed after LastPackageDate.
            var conditions = new List<Expression<Func<pms_Job, bool>>>();

            //Отбираем по судну
            if (args.IdShip != null)
                 conditions.Add(item => item.IdShip == args.IdShip.Value);
            //Отбираем записи которые существуют только на терминале
            conditions.Add(item => item.pms_TJob == null || item.pms_TJob.C_ChangeInfo.ModifyDate < args.CurrentPackageDate);
            //Отбираем записи, которые были экспортированны ранее
            if (args.LastPackageDate != null)
                conditions.Add(item => item.C_ChangeInfo.ExportDate == null
                                       || item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate
                                       || (item.pms_TJob != null && item.pms_TJob.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value));

            return conditions;
        }

        private ObjectQuery<pms_Job> getForExportWithCommonReference(MainContext context)
        {
            return context.pms_Jobs
                .Include(ChangeInfoRecord.EntityName)
                .Include(PMS_JobType.EntityName)
                .Include(Rank.EntityName)
                .Include(PMS_Object.EntityName);
        }

        protected override IQueryable<pms_Job> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_Job> query = context.pms_Jobs;
            // Old copies are included only on this path, so pms_Job_OldCopies is loaded in
            // CreateEntityLoadedByIdOrIDOuter only when references were requested.
            if (loadWithReferences)
                query = query
                    .Include(ChangeInfoRecord.EntityName)
                    .Include(PMS_TJob.EntityName)
                    .Include(PMS_Job_OldCopy.EntitySetName);

            return query;
        }

        protected override List<Expression<Func<pms_Job, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            //для объектов на судне не будем загружать какие-либо объекты не относящие к судну
            //кроме системных и связанных с терминалом 
            var conditions = new List<Expression<Func<pms_Job, bool>>>();

            if (shipId != null)
                conditions.Add(item => item.IdShip == shipId.Value);
           
            return conditions;
        }

        protected override PMS_Job CreateEntity(pms_Job c_entity)
        {
            return new PMS_Job(c_entity);
        }

        protected override PMS_Job CreateEntityLoadedByIdOrIDOuter(pms_Job c_entity, MainContext context)
        {
            var entity = new PMS_Job(c_entity, context);
            // When the collection is not loaded, the job keeps whatever OldCopy its constructor
            // gave it. When it is loaded, only the first stored copy is used.
            if (c_entity.pms_Job_OldCopies.IsLoaded)
            {
                var oldCopy = c_entity.pms_Job_OldCopies.FirstOrDefault();
                if (oldCopy != null) entity.OldCopy = new PMS_Job_OldCopy(oldCopy, entity);
            }

            return entity;
        }

        #endregion

        #region IEntityOwnedByShipSaver

        protected internal override void SaveByImportInTransact(PMS_Job entity, ref List<UsedContext> listUsedContext)
        {
            base.SaveByImportInTransact(entity, ref listUsedContext);
            // Runs after the base save. An old copy whose Id is still 0 has not been stored yet,
            // so it is added through the same list of used contexts as the job.
            if (entity.OldCopy is PMS_EntityOldCopy)
            {
                var operativeOldCopy = entity.OldCopy as PMS_EntityOldCopy;
                //Если скопия была создана новая, то сохраняем ее
                if(operativeOldCopy.Id == 0)
                    operativeOldCopy.AddInTransact(ref listUsedContext);
            }
        }

        #endregion
    }
}
