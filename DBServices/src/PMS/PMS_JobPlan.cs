/*
 * Wraps one stored job plan record, the scheduled date on which a job is due, and carries the
 * queries and transactional updates for these plans. Instance properties read and write the
 * wrapped entity and raise change notifications; the Job, Responsible and Requisition wrappers are
 * built lazily from entity references, and only when an earlier query loaded those references. The
 * static query helpers each open a short-lived context, build a filtered query by ship, date,
 * result state, responsible person, job type and partition, and materialise it before the context
 * is disposed. The "InTransact" methods save into their own contexts and append those contexts to
 * a shared list; the caller that owns the TransactionScope must then complete it, call
 * AcceptAllChanges on every listed context and dispose them, as SetResultState and AddList do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using DBServices.PMS.Requisition;
using DBServices.EDM;
using System.Transactions;

namespace DBServices.PMS
{
    public class PMS_JobPlan : PMS_ChangingEntity<pms_JobPlan>, PMS_INotRequiredAcceptByCompany, PMS_IIsOwnedByShip, PMS_ICanExportToCompany
    {
        /// <summary>
        /// Cached wrapper for the related job, built on first read of Job once the entity's job
        /// reference is loaded.
        /// </summary>
        private PMS_Job _Job = null;
        /// <summary>
        /// Cached wrapper for the responsible person, filled by the Responsible getter.
        /// </summary>
        private Person _Responsible = null;
        private ChangeInfoRecord _ChangeInfo = null;
        /// <summary>
        /// Cached requisition wrapper, reached through the linked job order item.
        /// </summary>
        private PMS_Requisition _Requisition = null;

        #region SERVICE

        /// <summary>
        /// Entity set name passed to every base constructor call in this class.
        /// </summary>
        internal static String EntitySetName
        {
            get { return "pms_JobPlans"; }
        }
        /// <summary>
        /// Entity name used by other classes as a path segment in Include calls that load plans.
        /// </summary>
        internal static String EntityName
        {
            get { return "pms_JobPlan"; }
        }
        #endregion

        #region PROPERTIES


        /// <summary>
        /// Идентификатор проводимой работы
        /// </summary>
        public int IdJob
        {
            get
            {
                return _entity.IdJob;
            }
            set
            {
                _entity.IdJob = value;
                // Every setter writes straight to the wrapped entity, so the change is tracked by
                // whatever context currently holds that entity.
                OnPropertyChanged(new PropertyChangedEventArgs("IdJob"));
            }
        }

        /// <summary>
        /// Дата планируемого выполнения работы
        /// </summary>
        public DateTime PlanDate
        {
            get
            {
                return _entity.PlanDate;
            }
            set
            {
                _entity.PlanDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PlanDate"));
            }
        }

        /// <summary>
        /// Итог планируемого выполнения
        /// </summary>
        public JobPlanResult Result
        {
            get
            {
                // The entity stores the result as an integer; this cast maps it to JobPlanResult,
                // and the setter casts it back.
                return (JobPlanResult)_entity.Result;
            }
            set
            {
                _entity.Result = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }

        /// <summary>
        /// Идентификатор ответственного за выполнение
        /// </summary>
        public int? IdResponsible
        {
            get
            {
                return _entity.IdResponsible;
            }
            set
            {
                _entity.IdResponsible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdResponsible"));
            }
        }

        /// <summary>
        /// Идентификатор заявки от которой это расписание
        /// </summary>
        public int? IdJobOrderItem
        {
            get
            {
                return _entity.IdJobOrderItem;
            }
            set
            {
                _entity.IdJobOrderItem = value;
                RaisePropertyChanged(() => IdJobOrderItem);
            }
        }

        public bool IsPastDate
        {
            get
            {
                // Compares against today's date at midnight, so a plan dated today is not past;
                // only dates from yesterday backwards are.
                return this.PlanDate < DateTime.Now.Date;
            }
        }

        #region PMS_IIsOwnedByShip
        public int? IdShip
        {
            get
            {
                // Both accessors throw, so this property cannot be used to find a plan's ship; the
                // ship filters in this class go through pms_Job.IdShip instead.
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        public string JobDescription
        {
            get
            {
                // A template-based job takes its description from its template job, otherwise from
                // the job itself. Job must be available here: it is null when the job reference
                // was not loaded and no job was assigned.
                return Job.IsUseTemplate ? Job.TJob.Description : Job.Description;
            }
        }

        #endregion

        #region NAVIGATION PROPERTIES
        /// <summary>
        /// Работа
        /// </summary>
        public PMS_Job Job
        {
            get
            {
                // The wrapper is only built when the job reference was loaded, for example by an
                // Include on the job path; otherwise null is returned and the check runs again on
                // the next read.
                if (_Job == null && _entity.pms_JobReference.IsLoaded)
                    _Job = new PMS_Job(_entity.pms_Job);
                return _Job;
            }
            set
            {
                // Setting Job replaces only the cached wrapper; it does not change IdJob or the
                // entity's job reference.
                _Job = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Job"));
            }
        }

        /// <summary>
        /// Ответственный за выполнение
        /// </summary>
        public Person Responsible
        {
            get
            {
                // Besides a loaded person reference, a responsible id is needed, so a plan without
                // IdResponsible always gives null here.
                if (_Responsible == null && IdResponsible.HasValue && _entity.C_PersonReference.IsLoaded)
                    _Responsible = new Person(_entity.C_Person);
                return _Responsible;
            }
            set
            {
                _Responsible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Responsible"));
            }
        }

        /// <summary>
        /// Заявка
        /// </summary>
        public PMS_Requisition Requisition
        {
            get
            {

                // Both links of the chain must be loaded: the job order item and that item's
                // requisition. The Include path built with loadRequisitionInfo in getForPeriod and
                // getActualForJob loads both. A plan with no order item gives null.
                if (_Requisition == null && _entity.pms_JobOrderItemReference.IsLoaded && _entity.pms_JobOrderItem != null
                    && _entity.pms_JobOrderItem.pms_RequisitionReference.IsLoaded)
                    _Requisition = new PMS_Requisition(_entity.pms_JobOrderItem.pms_Requisition);
                return _Requisition;
            }
        }


        public override EntityTypeVariant EntityType
        {
            // Identifies this entity kind to the shared change-tracking base.
            get { return EntityTypeVariant.JobPlan; }
        }
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Основной конструктор объекта, создает пустой объект.
        /// </summary>
        public PMS_JobPlan()
            : base(EntitySetName)
        {
            // A new, unsaved entity with no context attached.
            _entity = new pms_JobPlan();
        }
        /// <summary>
        /// Создает объект на основе данных в таблице БД по идентификатору
        /// </summary>
        /// <param name="id">Идентификатор объекта в таблице БД</param>
        public PMS_JobPlan(Int32 id)
            : base(EntitySetName, id)
        {
        }
        /// <summary>
        /// Создает объект на основе параметров
        /// </summary>
        /// <param name="entity">Объект сущности</param>
        internal PMS_JobPlan(pms_JobPlan entity) : base(EntitySetName, entity) { }
        /// <summary>
        /// Создает объект плана, используя готовый объект
        /// </summary>
        /// <param name="entity">Другой объект</param>
        protected PMS_JobPlan(EntityObject entity)
            : this(entity as pms_JobPlan)
        {
        }
        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="jobPlan">Объект, который необходимо скопировать</param>
        protected PMS_JobPlan(PMS_JobPlan jobPlan)
            : base(EntitySetName, jobPlan._entity)
        {
        }

        /// <summary>
        /// Wraps an entity that already belongs to the given context instead of creating a new one.
        /// </summary>
        internal PMS_JobPlan(pms_JobPlan entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Вызывает сервисную функцию сохдания контекста и объекта в конструкторе
        /// </summary>
        /// <param name="id">Идентификатор созданного объекта в БД</param>
        protected override void createContextAndEntity(int id)
        {
            // Opens a fresh context that stays owned by this object in _context. The plan is
            // loaded with its change-info record included.
            _context = CreateCurrentContext();
            // Single throws if no plan has this id.
            _entity = _context.pms_JobPlans.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }
        /// <summary>
        /// Создает собственный экземпляр объекта
        /// </summary>
        public override T SelfConstructor<T>()
        {
            // Gives back an empty new plan; the as cast yields null when T is not a type this
            // class converts to.
            return new PMS_JobPlan() as T;
        }
        /// <summary>
        /// Получает весь список планов для таблицы PMS_JobPlan
        /// </summary>
        protected static List<EntityObject> getForPeriod(int? shipId, DateTime startDate, DateTime? endDate, bool loadOnlyActualPlan, bool loadObjAndResponsInfo, 
            bool loadRequisitionInfo,
            EntityItem<Person> responsible, EntityItem<PMS_JobType> jobType, EntityItem<PMS_Partition> partition, List<int> avaiblePartitions)
        {
            // This initial list is replaced by the query result below.
            var plans = new List<EntityObject>();
            using (var context = CreateCurrentContext())
            {
                // The job and its template job are always included, so JobDescription and the
                // job-type filters can use them.
                var db = context.pms_JobPlans.Include(string.Format("{0}.{1}", PMS_Job.EntityName, PMS_TJob.EntityName));
                // Optional includes for the responsible person, the job's object with its
                // partition and template object, and the job's change info.
                if (loadObjAndResponsInfo)
                    db = db.Include(Person.EntityName)
                    .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_Object.EntityName, PMS_Partition.EntityName))
                    .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_Object.EntityName, PMS_TObject.EntityName))
                    .Include(string.Format("{0}.{1}", PMS_Job.EntityName, ChangeInfoRecord.EntityName));
                if (loadRequisitionInfo)
                    db = db.Include(string.Format("{0}.{1}", PMS_JobOrderItem.EntityName, PMS_Requisition.EntityName));

                // A null shipId leaves plans of all ships in the query.
                var plansDb = shipId != null ? db.Where(item => item.pms_Job.IdShip == shipId) : db;
                // With an end date the range is inclusive at both ends; without one, only plans
                // whose PlanDate equals startDate exactly are returned.
                if (endDate != null)
                    plansDb = plansDb.Where(item => item.PlanDate >= startDate && item.PlanDate <= endDate);
                else
                    plansDb = plansDb.Where(item => item.PlanDate == startDate);

                // "Actual" means still pending (Result None). Otherwise every state except Deleted
                // is returned, so soft-deleted plans stay hidden either way.
                if (loadOnlyActualPlan)
                    plansDb = plansDb.Where(item => item.Result == (int)JobPlanResult.None);
                else
                    plansDb = plansDb.Where(item => item.Result != (int)JobPlanResult.Deleted);

                // TypeItem.None asks for plans with no responsible person, Specific asks for one
                // person, and any other type adds no filter.
                switch (responsible.Type)
                {
                    case TypeItem.None:
                        plansDb = plansDb.Where(item => item.IdResponsible == null);
                        break;
                    case TypeItem.Specific:
                        plansDb = plansDb.Where(item => item.IdResponsible == responsible.IdItem);
                        break;
                }

                switch (jobType.Type)
                {
                    case TypeItem.None:
                        // The effective job type comes from the template job when the job has one,
                        // otherwise from the job itself; None keeps jobs whose effective type is
                        // empty.
                        plansDb = plansDb.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IdJobType == null || item.pms_Job.IdTJob == null && item.pms_Job.IdJobType == null);
                        break;
                    case TypeItem.Specific:
                        plansDb = plansDb.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IdJobType == jobType.IdItem || item.pms_Job.IdTJob == null && item.pms_Job.IdJobType == jobType.IdItem);
                        break;
                }

                switch (partition.Type)
                {
                    // All still restricts results to the partitions the caller may see, when such
                    // a list is given; objects with no partition always pass. For example, with
                    // avaiblePartitions {3, 5}, objects in partitions 3, 5 or none are kept and
                    // partition 7 is dropped.
                    case TypeItem.All:
                        if (avaiblePartitions != null)
                            plansDb = plansDb.Where(item => item.pms_Job.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));
                        break;
                    case TypeItem.None:
                        plansDb = plansDb.Where(item => item.pms_Job.pms_Object.IdPartition == null);
                        break;
                    case TypeItem.Specific:
                        plansDb = plansDb.Where(item => item.pms_Job.pms_Object.IdPartition == partition.IdItem);
                        break;
                }

                // The query runs here, while the context is still open, so the included related
                // data is loaded before disposal.
                plans = plansDb.ToList<EntityObject>();
            }
            return plans;
        }

        /// <summary>
        /// Получает весь список мониторинговых работ для таблицы PMS_JobPlan
        /// </summary>
        protected static List<EntityObject> getMonitoringForPeriod(int? shipId, DateTime startDate, DateTime endDate, bool loadOnlyActualPlan, List<int> avaiblePartitions)
        {
            var plans = new List<EntityObject>();
            using (var context = CreateCurrentContext())
            {
                // Only the job and template job are included, so the object, person and
                // requisition wrappers stay null on these results.
                var db = context.pms_JobPlans.Include(string.Format("{0}.{1}", PMS_Job.EntityName, PMS_TJob.EntityName));
                var plansDb = shipId != null ? db.Where(item => item.pms_Job.IdShip == shipId) : db;
                // A job counts as monitored by its template's IsInMonitoring flag when it has a
                // template, and by its own flag otherwise.
                plansDb = plansDb.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IsInMonitoring == true || item.pms_Job.IdTJob == null && item.pms_Job.IsInMonitoring == true);
                // Unlike getForPeriod, the end date is required here and both ends are inclusive.
                plansDb = plansDb.Where(item => item.PlanDate >= startDate && item.PlanDate <= endDate);
                if (loadOnlyActualPlan)
                    plansDb = plansDb.Where(item => item.Result == (int)JobPlanResult.None);
                else
                    plansDb = plansDb.Where(item => item.Result != (int)JobPlanResult.Deleted);
                if (avaiblePartitions != null)
                    plansDb = plansDb.Where(item => item.pms_Job.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));

                plans = plansDb.ToList<EntityObject>();
            }
            return plans;
        }
        /// <summary>
        /// Получает список невыполненных работ
        /// </summary>
        protected static List<EntityObject> getMissedPlanItems(int? shipId, EntityItem<Person> responsible, EntityItem<PMS_JobType> jobType, EntityItem<PMS_Partition> partition, List<int> avaiblePartitions, DateTime checkdate)
        {
            using (var context = CreateCurrentContext())
            {
                // Missed means still pending and dated strictly before checkdate; with checkdate
                // set to today, plans up to yesterday count and today's do not.
                var plansDb = context.pms_JobPlans.Include(string.Format("{0}.{1}", PMS_Job.EntityName, PMS_TJob.EntityName))
                    .Where(item => item.Result == (int)JobPlanResult.None)
                    .Where(item => item.PlanDate < checkdate);
                // The remaining filters follow the same rules as in getForPeriod; the Result
                // filter above is fixed, so there is no actual or all choice.
                plansDb = shipId != null ? plansDb.Where(item => item.pms_Job.IdShip == shipId) : plansDb;
                switch (responsible.Type)
                {
                    case TypeItem.None:
                        plansDb = plansDb.Where(item => item.IdResponsible == null);
                        break;
                    case TypeItem.Specific:
                        plansDb = plansDb.Where(item => item.IdResponsible == responsible.IdItem);
                        break;
                }

                switch (jobType.Type)
                {
                    case TypeItem.None:
                        plansDb = plansDb.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IdJobType == null || item.pms_Job.IdTJob == null && item.pms_Job.IdJobType == null);
                        break;
                    case TypeItem.Specific:
                        plansDb = plansDb.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IdJobType == jobType.IdItem || item.pms_Job.IdTJob == null && item.pms_Job.IdJobType == jobType.IdItem);
                        break;
                }

                switch (partition.Type)
                {
                    case TypeItem.All:
                        if (avaiblePartitions != null)
                            plansDb = plansDb.Where(item => item.pms_Job.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));
                        break;
                    case TypeItem.None:
                        plansDb = plansDb.Where(item => item.pms_Job.pms_Object.IdPartition == null);
                        break;
                    case TypeItem.Specific:
                        plansDb = plansDb.Where(item => item.pms_Job.pms_Object.IdPartition == partition.IdItem);
                        break;
                }
                return plansDb.ToList<EntityObject>();
            }
        }
        /// <summary>
        /// Получает список активных планов по идентификатору работы
        /// </summary>
        protected static List<EntityObject> getActualForJob(int jobId, DateTime? endDate, bool loadChangeInfo, bool loadResponsible, bool loadRequisitionInfo, bool? relatedToRequisition)
        {
            using (var context = CreateCurrentContext())
            {
                // The starting query has no includes, and each flag adds one.
                ObjectQuery<pms_JobPlan> db = context.pms_JobPlans;
                if (loadChangeInfo)
                    db = db.Include(ChangeInfoRecord.EntityName);
                if (loadResponsible)
                    db = db.Include(Person.EntityName);
                if (loadRequisitionInfo)
                    db = db.Include(string.Format("{0}.{1}", PMS_JobOrderItem.EntityName, PMS_Requisition.EntityName));

                var plansFromDB = db
                    .Where(item => item.IdJob == jobId)
                    .Where(item => item.Result == (int)JobPlanResult.None);
                // The end date is exclusive here, unlike the inclusive range in getForPeriod.
                if (endDate != null)
                    plansFromDB = plansFromDB.Where(item => item.PlanDate < endDate);
                // true keeps only plans tied to a job order item, false only those without one,
                // and null keeps both.
                if (relatedToRequisition != null)
                    plansFromDB = plansFromDB.Where(item => ((bool)relatedToRequisition) ? item.IdJobOrderItem != null : item.IdJobOrderItem == null);
                // Sorted from earliest to latest date, so the first element is the next pending
                // plan.
                plansFromDB = plansFromDB.OrderBy(item => item.PlanDate);
                return plansFromDB.ToList<EntityObject>();
            }
        }

        /// <summary>
        /// Removes plans inside a transaction the caller owns. A plan that HasBeenExported is kept
        /// and marked Deleted, presumably so the export target can learn of it; an unexported one
        /// gets a real delete through CheckForDelete_AddRemoveCommand.
        /// </summary>
        internal static void DeleteOrMarkAsDeletePlanListInTransact(List<PMS_JobPlan> plans, ref List<UsedContext> listUsedContext)
        {
            // One context is shared by every plan in the list.
            MainContext context = CreateCurrentContext();
            foreach (PMS_JobPlan plan in plans)
            {
                // Each plan is moved into the shared context first, so the single SaveChanges
                // below writes all of them.
                plan.AttachEntityToNewContext(context);
                if (plan.HasBeenExported)
                    plan.MarkResultStateInTransact(JobPlanResult.Deleted, ref listUsedContext);
                else
                    plan.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            }
            // Saves without accepting changes. Acceptance is left to the transaction owner, which
            // calls AcceptAllChanges on every listed context once the scope completes.
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            // Registered so the transaction owner accepts and disposes this context.
            listUsedContext.Add(new UsedContext(context, true));
        }
        /// <summary>
        /// Like DeleteOrMarkAsDeletePlanListInTransact, but without the exported check: every plan
        /// goes through CheckForDelete_AddRemoveCommand.
        /// </summary>
        internal static void DeleteNotExtportedPlanListInTransact(List<PMS_JobPlan> plans, ref List<UsedContext> listUsedContext)
        {
            MainContext context = CreateCurrentContext();
            foreach (PMS_JobPlan plan in plans)
            {
                plan.AttachEntityToNewContext(context);
                plan.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            }
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Removes the store reserves held for this plan, within the caller's transaction.
        /// </summary>
        internal void DeleteJobPlanReservesInTransact(ref List<UsedContext> listUsedContext)
        {
            var reserves = PMS_StoreReserveForJobPlan.GetAllForJobPlan(this, false);
            // With no reserves no context is created, and nothing is added to the list.
            if (reserves.Count == 0)
                return;
            // Reserves are deleted in a context of their own, separate from the one holding the
            // plan, so each plan with reserves adds one more entry to listUsedContext.
            MainContext context = CreateCurrentContext();
            foreach (PMS_StoreReserveForJobPlan item in reserves)
                item.CheckForDelete(context);
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Moves the plan to a final state and frees its reserves. It does not save the plan: the
        /// caller saves whatever context the plan is attached to.
        /// </summary>
        internal void MarkResultStateInTransact(JobPlanResult state, ref List<UsedContext> listUsedContext)
        {
            // None is the pending state, so it cannot be used as a result; only a concrete final
            // state is allowed here.
            if (state == JobPlanResult.None)
                throw new Exception("The result state for job plan is not correct");
            if (ChangeInfo == null)
                ChangingEntityManager.SetChangeInfoImitatorToEntity(this, null);
            Result = state;
            DBServices.ChangingEntityManager.UpdateChangeInfo(ChangeInfo);

            //Удаляем резервы для этого плана
            DeleteJobPlanReservesInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Marks every given plan NotExecuted, attaching each to one shared context that is saved
        /// once at the end.
        /// </summary>
        internal static void MarkAsUnexecutedPlanListInTransact(List<PMS_JobPlan> plans, ref List<UsedContext> listUsedContext)
        {
            MainContext context = CreateCurrentContext();
            foreach (PMS_JobPlan plan in plans)
            {
                plan.AttachEntityToNewContext(context);
                plan.MarkResultStateInTransact(JobPlanResult.NotExecuted, ref listUsedContext);
            }
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        /// <summary>
        /// Marks one list NotExecuted and removes the other in one shared context, following the
        /// same exported and unexported rule as DeleteOrMarkAsDeletePlanListInTransact. Both lists
        /// are written by a single SaveChanges.
        /// </summary>
        internal static void MarkAsUnexecutedAndDelPlanListInTransact(List<PMS_JobPlan> plansForMarkNonExecute, List<PMS_JobPlan> plansForDel, ref List<UsedContext> listUsedContext)
        {
            MainContext context = CreateCurrentContext();
            foreach (PMS_JobPlan plan in plansForMarkNonExecute)
            {
                plan.AttachEntityToNewContext(context);
                plan.MarkResultStateInTransact(JobPlanResult.NotExecuted, ref listUsedContext);
            }
            foreach (PMS_JobPlan plan in plansForDel)
            {
                plan.AttachEntityToNewContext(context);
                if (plan.HasBeenExported)
                    plan.MarkResultStateInTransact(JobPlanResult.Deleted, ref listUsedContext);
                else
                    plan.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            }
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        #region Static

        /// <summary>
        /// Получает список планов для таблицы PMS_JobPlan
        /// </summary>
        public static ObservableCollection<PMS_JobPlan> GetActualForJob(PMS_Job job, DateTime? endDate, bool loadChangeInfo, bool loadRequisitionInfo, bool? relatedToRequisition = null)
        {
            var result = new ObservableCollection<PMS_JobPlan>();
            // The responsible person is never loaded by this overload, so Responsible on the
            // results is null.
            List<EntityObject> plans = getActualForJob(job.Id, endDate, loadChangeInfo, false, loadRequisitionInfo, relatedToRequisition);
            foreach (var plan in plans)
                result.Add(new PMS_JobPlan(plan));
            return result;
        }

        /// <summary>
        /// Получает список планов для работы
        /// </summary>
        public static List<PMS_JobPlan> GetAllForJob(PMS_Job job)
        {
            var result = new List<PMS_JobPlan>();
            using (var context = CreateCurrentContext())
            {
                // Every plan of the job, whatever its Result, including Deleted and finished ones;
                // no related data is included.
                var plans = context.pms_JobPlans
                    .Where(item => item.IdJob == job.Id);
                // The query is enumerated inside the using block, because it runs against the
                // context that is disposed afterwards.
                foreach (var plan in plans)
                    result.Add(new PMS_JobPlan(plan));
            }
            return result;
        }

        /// <summary>
        /// получает список выполненных и невыполненных планов за день
        /// </summary>
        public static void GetExecutedPlanCountForDay(int? shipId, DateTime date, EntityItem<Person> responsible, EntityItem<PMS_JobType> jobType, EntityItem<PMS_Partition> partition, List<int> avaiblePartitions, 
            out int executedPlanCount, out int notexecutedPlanCount)
        {
            using (var context = CreateCurrentContext())
            {
                // Only plans whose PlanDate equals the given date exactly are counted.
                var plans = context.pms_JobPlans
                    .Where(item => item.PlanDate == date);
                plans = shipId != null ? plans.Where(item => item.pms_Job.IdShip == shipId) : plans;
                // The responsible, job-type and partition filters follow the same rules as in
                // getForPeriod.
                switch (responsible.Type)
                {
                    case TypeItem.None:
                        plans = plans.Where(item => item.IdResponsible == null);
                        break;
                    case TypeItem.Specific:
                        plans = plans.Where(item => item.IdResponsible == responsible.IdItem);
                        break;
                    default:
                        break;

                }
                switch (jobType.Type)
                {
                    case TypeItem.None:
                        plans = plans.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IdJobType == null || item.pms_Job.IdTJob == null && item.pms_Job.IdJobType == null);
                        break;
                    case TypeItem.Specific:
                        plans = plans.Where(item => item.pms_Job.IdTJob != null && item.pms_Job.pms_TJob.IdJobType == jobType.IdItem || item.pms_Job.IdTJob == null && item.pms_Job.IdJobType == jobType.IdItem);
                        break;
                    default:
                        break;
                }
                switch (partition.Type)
                {
                    case TypeItem.All:
                        if (avaiblePartitions != null)
                            plans = plans.Where(item => item.pms_Job.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));
                        break;
                    case TypeItem.None:
                        plans = plans.Where(item => item.pms_Job.pms_Object.IdPartition == null);
                        break;
                    case TypeItem.Specific:
                        plans = plans.Where(item => item.pms_Job.pms_Object.IdPartition == partition.IdItem);
                        break;
                    default:
                        break;
                }
                // Two separate count queries run on the same filtered query; pending and Deleted
                // plans are counted in neither.
                executedPlanCount = plans.Where(item => item.Result == (int)JobPlanResult.Executed).Count();
                notexecutedPlanCount = plans.Where(item => item.Result == (int)JobPlanResult.NotExecuted).Count();
            }
        }

        /// <summary>
        /// True when the job has at least one pending plan, and, if endDate is given, one dated
        /// strictly before it.
        /// </summary>
        public static bool HasActualForJob(PMS_Job job, DateTime? endDate)
        {
            using (var context = CreateCurrentContext())
            {
                var plans = context.pms_JobPlans
                    .Where(item => item.IdJob == job.Id)
                    .Where(item => item.Result == (int)JobPlanResult.None);
                if (endDate != null)
                    plans = plans.Where(item => item.PlanDate < endDate);
                return plans.Any();
            }
        }

        /// <summary>
        /// Same test as HasActualForJob, further limited to plans with a job order item (true) or
        /// without one (false).
        /// </summary>
        public static bool HasActualForJobAndRelatedToRequisitions(PMS_Job job, DateTime ? endDate, bool hasRelationToRequisition)
        {
            using (var context = CreateCurrentContext())
            {
                var plans = context.pms_JobPlans
                    .Where(item => item.IdJob == job.Id)
                    .Where(item => item.Result == (int)JobPlanResult.None)
                    .Where(item => (hasRelationToRequisition)? item.IdJobOrderItem != null : item.IdJobOrderItem == null);
                if (endDate != null)
                    plans = plans.Where(item => item.PlanDate < endDate);
                return plans.Any();
            }
        }

        /// <summary>
        /// Finds the earliest pending date among the plans of this plan's job and reports whether
        /// this plan falls on it. Several plans on the same earliest date each return true.
        /// </summary>
        public bool IsFirstActualItem(out DateTime firstDate)
        {
            using (var context = CreateCurrentContext())
            {                
                var db = context.pms_JobPlans
                    .Where(item => item.IdJob == IdJob)
                    .Where(item => item.Result == (int)JobPlanResult.None)
                    .Select(item =>  item.PlanDate);

                var td = db.OrderBy(item => item);
                // First throws InvalidOperationException when the job has no pending plans at all.
                firstDate = td.First();
                // For example, with pending plans dated on the 3rd and the 10th, the plan on the
                // 3rd gets true and firstDate set to the 3rd, while the plan on the 10th gets
                // false and the same firstDate.
                return PlanDate == firstDate;
            }
        }

        /// <summary>
        /// Counts what getMissedPlanItems would return, but filters only by ship and visible
        /// partitions, not by responsible person or job type.
        /// </summary>
        public static int CountMissedPlanItems(int? shipId, List<int> avaiblePartitions, DateTime checkdate)
        {
            using (var context = CreateCurrentContext())
            {
                var plansDb = context.pms_JobPlans
                    .Where(item => item.Result == (int)JobPlanResult.None)
                    .Where(item => item.PlanDate < checkdate);
                plansDb = shipId != null ? plansDb.Where(item => item.pms_Job.IdShip == shipId) : plansDb;
                if (avaiblePartitions != null)
                    plansDb = plansDb.Where(item => item.pms_Job.pms_Object.IdPartition == null || avaiblePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));
                return plansDb.Count();
            }
        }
        #endregion

        /// <summary>
        /// Sets a final result on this single plan in its own transaction and frees its reserves.
        /// </summary>
        public void SetResultState(JobPlanResult state)
        {
            using (TransactionScope trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // The reserve contexts created inside are added to the list; the plan itself
                    // is saved next through its own context.
                    MarkResultStateInTransact(state, ref listUsedContext);
                    Save(SaveOptions.DetectChangesBeforeSave);

                    // The plan's own context joins the list so that it also gets AcceptAllChanges
                    // after completion.
                    listUsedContext.Add(new UsedContext(_context, true));
                    // Changes are accepted only after the scope is completed. If any step throws
                    // before this, the scope ends without Complete, the transaction is rolled back
                    // and no context accepts its changes.
                    trans.Complete();
                    foreach (UsedContext context in listUsedContext)
                        context.Context.AcceptAllChanges();
                }
                finally
                {
                    // Runs on success and on failure, so every registered context is released
                    // either way.
                    foreach (UsedContext context in listUsedContext)
                        context.DisposeContextOnRequest();
                }
            }
        }

        #region Add
        /// <summary>
        /// Adds all plans in one transaction: if any plan fails, none are kept, because Complete is
        /// never reached.
        /// </summary>
        public static void AddList(List<PMS_JobPlan> planList)
        {
            using (TransactionScope trans = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    foreach (PMS_JobPlan plan in planList)
                    {
                        // Each plan adds the contexts it used to the shared list, which is
                        // accepted and then disposed below.
                        plan.AddInTransact(ref listUsedContext);
                    }
                    trans.Complete();
                    foreach (UsedContext context in listUsedContext)
                        context.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext context in listUsedContext)
                        context.DisposeContextOnRequest();
                }
            }

        }
        #endregion
        #endregion

    }
}
