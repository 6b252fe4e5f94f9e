/*
 * Wraps a pms_JobOrderItem entity so that its fields can be read and written with change
 * notifications, and builds wrappers for its requisition and job on demand. Static loaders query
 * pms_JobOrderItems and eager-load related data. They then attach the item's single job plan or
 * inner-info record to the wrapper, and GetItemByIdForEdit also copies the plan date into
 * PerformToDate. Deletion removes the inner info before the item itself, through the same list of
 * used contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using System.Linq.Expressions;
using System.Data.Common.CommandTrees.ExpressionBuilder;
using System.Data.Objects;
using System.ComponentModel;
namespace DBServices.PMS.Requisition
{
    /// <summary>
    /// Every constructor passes EntitySetName to the base class, so each wrapper is tied to the
    /// pms_JobOrderItems set.
    /// </summary>
    public class PMS_JobOrderItem : ChangingEntity<EDM.pms_JobOrderItem>
    {
        #region Variables
        #region variables for servicing (backing variables)
        // для подгружаемых объектов
        private PMS_Requisition _Requisition;
        private PMS_Job _Job;
        // для вывода другим процедурам
        private DateTime? _PerformToDate;
        
        /// <summary>
        /// JobPlan and InnerInfo are never read from _entity. They are filled only by the static
        /// loaders below or by callers, so an item built any other way has them null.
        /// </summary>
        private PMS_JobPlan _JobPlan;
        PMS_JobOrderItem_InnerInfo _InnerInfo;
        #endregion

        internal static string EntitySetName { get { return "pms_JobOrderItems"; } }
        internal static string EntityName { get { return "pms_JobOrderItem"; } }
        #endregion

        #region Properties
        #region Access to fields-values
        /// <summary>
        /// The stored nullable int is cast to OrderItemStatus as it stands, with no range check.
        /// Assigning null stores null.
        /// </summary>
        public OrderItemStatus? Status { get { if (_entity.Status == null) return null; else if (_entity.Status == null) return null; else return (OrderItemStatus)_entity.Status; } set { _entity.Status = (int?)value; RaisePropertyChanged(() => Status); } }
        public int IdJob { get { return _entity.IdJob; } set { _entity.IdJob = value; RaisePropertyChanged(() => IdJob); } }
        public int? IdRequisition { get { return _entity.IdRequisition; } set { _entity.IdRequisition = value; RaisePropertyChanged(() => IdRequisition); } }
        public decimal Number { get { return _entity.Number; } set { _entity.Number = value; RaisePropertyChanged(() => Number); } }
        public decimal? NumberConfirm { get { return _entity.NumberConfirm; } set { _entity.NumberConfirm = value; RaisePropertyChanged(() => NumberConfirm); } }
        public decimal? NumberClosed { get { return _entity.NumberClosed; } set { _entity.NumberClosed = value; RaisePropertyChanged(() => NumberClosed); } }
        public string Note { get { return _entity.Note; } set { _entity.Note = value; RaisePropertyChanged(() => Note); } }
        public string CommentForShip { get { return _entity.CommentForShip; } set { _entity.CommentForShip = value; RaisePropertyChanged(() => CommentForShip); } }
        /// <summary>
        /// Unlike the other properties, this setter raises no change notification.
        /// </summary>
        public PMS_JobOrderItem_InnerInfo InnerInfo { get { return _InnerInfo; } set { _InnerInfo = value; } }
        #endregion
        #region Access to referenced entities
        public PMS_Requisition Requisition
        {
            get
            {
                // When the requisition reference is loaded, every read builds a new
                // PMS_Requisition wrapper and overwrites any value given through the setter.
                // Otherwise the last assigned value, or null, is returned.
                if (IdRequisition != null && _entity.pms_RequisitionReference.IsLoaded) _Requisition = new PMS_Requisition(_entity.pms_Requisition);
                return _Requisition;
            }
            set
            {
                _Requisition = value;
                RaisePropertyChanged(() => Requisition);
            }
        }
        public PMS_Job Job
        {
            get
            {
                int valueToVerifyState = IdJob;
                // Follows the same pattern as Requisition: a loaded pms_Job reference yields a
                // fresh wrapper on each read, while an unloaded one returns whatever was last
                // assigned.
                if (_entity.pms_JobReference.IsLoaded == true) _Job = new PMS_Job(_entity.pms_Job);
                return _Job;
            }
            set
            {
                _Job = value;
                // The event is raised with the literal name "Job" instead of the lambda form used
                // by the other setters.
                OnPropertyChanged(new PropertyChangedEventArgs("Job"));
            }
        }
        // для вывода другим процедурам
        public DateTime? PerformToDate { get { return _PerformToDate; } set { _PerformToDate = value; RaisePropertyChanged(() => PerformToDate); } }
        public PMS_JobPlan JobPlan { get { return _JobPlan; } set { _JobPlan = value; RaisePropertyChanged(() => JobPlan); } }
        #endregion
        #region Overrides
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.JobOrderItem; }
        }
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship
                , ChangingEntitySpecificity.ExportImportType.TwoWay, true);
            }
        }
        #endregion
        #endregion
        #region Constructors
        public PMS_JobOrderItem()
            : base(EntitySetName) { }
        public PMS_JobOrderItem(int id) : base(EntitySetName, id) { }
        internal PMS_JobOrderItem(EDM.pms_JobOrderItem entity) : base(EntitySetName, entity) { }
        internal PMS_JobOrderItem(EDM.pms_JobOrderItem entity, MainContext context) : base(EntitySetName, entity, context) { }
        #endregion
        #region INTERNAL USAGE: create context and initialize entity
        /// <summary>
        /// Opens a new context and loads the row by Id. Single throws when no row, or more than one
        /// row, has that id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_JobOrderItems.Single(item => item.Id == id);
        }
        #endregion
        /// <summary>
        /// This method aimed to avoid using "force" of BL
        /// </summary>
        /// <returns></returns>
        internal override ChangingEntity<EDM.pms_JobOrderItem> GetNewChangingIC_EntityObject()
        {
            // Returns a blank item with no entity data.
            return new PMS_JobOrderItem();
        }
        /// <summary>
        /// Запрос строк заявки с подгрузкой работы (объект, раздел, тип объекта, тип работы) и плана работ
        /// </summary>
        /// <param name="idReq"></param>
        /// <param name="context"></param>
        /// <param name="needLoadInnerInfo"></param>
        /// <param name="needloadInventoryInfo"></param>
        /// <returns></returns>
        internal static IQueryable<EDM.pms_JobOrderItem> loadItemsForRequisitionInContext(int idReq, MainContext context, bool needLoadInnerInfo, bool needloadInventoryInfo)
        {
            ObjectQuery<EDM.pms_JobOrderItem> bufferLinq;
            // Eager-loads three paths through the job: object with partition, object with object
            // type, and job type through TJob. Rows can then be walked without more queries, but
            // the query is deferred, so the caller's context must stay open until it is
            // enumerated.
            bufferLinq = context.pms_JobOrderItems
                .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_Object.EntityName, PMS_Partition.EntityName))
                .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_Object.EntityName, PMS_TObject.EntityName))
                .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_TJob.EntityName, PMS_JobType.EntityName));
            // Inner info is added to the query only on request.
            if(needLoadInnerInfo)
                bufferLinq = bufferLinq.Include(PMS_JobOrderItem_InnerInfo.EntitySetName);
            bufferLinq = bufferLinq.Include(PMS_JobPlan.EntitySetName);
            // For example, idReq 5 matches only rows whose IdRequisition is 5. Rows with a null
            // IdRequisition never match.
            return bufferLinq.Where(i => i.IdRequisition == idReq);
        }
        internal override void DeleteWithImitatorInTransact(ref List<UsedContext> listUsedContext)
        {
            // The inner info is deleted first, sharing listUsedContext, and then the item itself.
            if (this.InnerInfo != null) InnerInfo.DeleteWithImitatorInTransact(ref listUsedContext);
            base.DeleteWithImitatorInTransact(ref listUsedContext);
        }

        public static PMS_JobOrderItem GetItemByIdForEdit(int idItem)
        {
            // This context is not disposed here. It is handed to the returned object, which keeps
            // working in it.
            var context = MainEntity.CreateCurrentContext();
            pms_JobOrderItem buffer = context.pms_JobOrderItems
                .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_Object.EntityName, PMS_Partition.EntityName))
                .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_Object.EntityName, PMS_TObject.EntityName))
                .Include(string.Format("{0}.{1}.{2}", PMS_Job.EntityName, PMS_TJob.EntityName, PMS_JobType.EntityName))
                .Include(PMS_JobPlan.EntitySetName)
                .Where(f => f.Id == idItem).Single();
            if (buffer == null) return null;
            PMS_JobOrderItem returnObj = new PMS_JobOrderItem(buffer, context);
            pms_JobPlan jobPlanBuffer;
            // With no plan, JobPlan and PerformToDate stay null. SingleOrDefault throws if the
            // item has more than one plan.
            jobPlanBuffer = buffer.pms_JobPlans.SingleOrDefault();
            if (jobPlanBuffer != null)
            {
                returnObj.JobPlan = new PMS_JobPlan(jobPlanBuffer);
                returnObj.PerformToDate = jobPlanBuffer.PlanDate;
            }
            return returnObj;
        }

        public static List<PMS_JobOrderItem> GetItemsForRequisition(int idRequisition, out List<PMS_JobPlan> jobPlans)
        {
            List<PMS_JobOrderItem> returnList = new List<PMS_JobOrderItem>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Загружаем объекты из entities
                var jobOrderItems = context.pms_JobOrderItems
                    .Include(PMS_JobPlan.EntitySetName)
                    .Where(f => f.IdRequisition == idRequisition).ToList();
                // Plans are added only for items that have one, so indexes need not line up with
                // the returned list. For example, three items where the second has no plan give
                // three items but two plans.
                jobPlans = new List<PMS_JobPlan>();
                foreach (var jobOrderItem in jobOrderItems)
                {
                    pms_JobPlan plan = jobOrderItem.pms_JobPlans.SingleOrDefault();
                    if(plan != null)
                        jobPlans.Add(new PMS_JobPlan(plan));
                    // The wrapper gets no context, and this context is disposed when the using
                    // block ends.
                    returnList.Add(new PMS_JobOrderItem(jobOrderItem));
                }
            }
            return returnList;
        }

        public static List<PMS_JobOrderItem> GetAllForJob(PMS_Job job)
        {
            List<PMS_JobOrderItem> returnList = new List<PMS_JobOrderItem>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Загружаем объекты из entities
                IQueryable<pms_JobOrderItem> buffer = context.pms_JobOrderItems
                    .Include(PMS_JobOrderItem_InnerInfo.EntitySetName)
                    .Where(item => item.IdJob == job.Id);
                PMS_JobOrderItem resultItem;
                EDM.pms_JobOrderItem_InnerInfo innerInfo;
                foreach (var row in buffer)
                {
                    resultItem = new PMS_JobOrderItem(row);
                    // An inner info record is attached when one exists. SingleOrDefault throws if
                    // a row has more than one.
                    innerInfo = row.pms_JobOrderItem_InnerInfos.SingleOrDefault();
                    if (innerInfo != null)
                        resultItem.InnerInfo = new PMS_JobOrderItem_InnerInfo(innerInfo);
                    returnList.Add(resultItem);
                }
            }
            return returnList;
        }
    }
}
