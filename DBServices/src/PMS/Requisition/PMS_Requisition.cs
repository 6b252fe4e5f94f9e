/*
 * Wraps one stored requisition row and exposes its columns as change-notifying properties, with
 * either spare order items or job order items attached depending on Kind. Static loaders either
 * build lists with per-status item counts from one projected database query, or load a single
 * requisition with its items, inner info and inventory records, optionally keeping the context
 * open for editing. The save paths first refresh change info, then run child deletions, the
 * requisition save and child additions inside one TransactionScope, collecting every context they
 * touch in a shared list. After Complete they accept changes on each collected context, and in a
 * finally block they dispose those contexts on request. Closing and moving to history change
 * status on an imitator of the requisition attached to a new context, then save that imitator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices;
using DBServices.EDM;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Transactions;
namespace DBServices.PMS.Requisition
{
    /// <summary>
    /// Kind decides which child list is used: Items for Spare and ItemsJob for Job. The delete and
    /// save methods branch on it the same way.
    /// </summary>
    public class PMS_Requisition : ChangingEntity<EDM.pms_Requisition>
    {
        #region Наследуемое

        #region Статические

        /// <summary>
        /// Passed to every base constructor below, so the base works against the pms_Requisitions
        /// set.
        /// </summary>
        internal static string EntitySetName { get { return "pms_Requisitions"; } }
        internal static string EntityName { get { return "pms_Requisition"; } }

        #endregion

        #region Свойства

        /// <summary>
        /// Each column property writes straight through to _entity and then raises a change
        /// notification; none of them validates the value.
        /// </summary>
        public string Description
        {
            get { return _entity.Description; }
            set
            {
                _entity.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }
        /// <summary>
        /// Stored as an int column and cast back with no range check, so a stored number with no
        /// matching member comes back as an unnamed enum value rather than throwing.
        /// </summary>
        public RequisitionKind Kind
        {
            get { return (RequisitionKind)_entity.Kind; }
            set
            {
                _entity.Kind = (int)value;
                RaisePropertyChanged(() => Kind);
            }
        }
        public int? Number
        {
            get { return _entity.Number; }
            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
            }
        }
        public DateTime? Date
        {
            get { return _entity.Date; }
            set
            {
                _entity.Date = value;
                RaisePropertyChanged(() => Date);
            }
        }
        /// <summary>
        /// Also stored as an int. GetByIdWithItems compares it with &gt;= ConfirmedByCompany, so
        /// the numeric order of the enum members carries meaning.
        /// </summary>
        public RequisitionStatus Status
        {
            get { return (RequisitionStatus)_entity.Status; }
            set
            {
                _entity.Status = (int)value;
                RaisePropertyChanged(() => Status);
            }
        }
        public int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }
        public int IdRequisitionDepartment
        {
            get { return _entity.IdRequisitionDepartment; }
            set
            {
                _entity.IdRequisitionDepartment = value;
                RaisePropertyChanged(() => IdRequisitionDepartment);
            }
        }
        public int? IdRequisitionType
        {
            get { return _entity.IdRequisitionType; }
            set
            {
                _entity.IdRequisitionType = value;
                RaisePropertyChanged(() => IdRequisitionType);
            }
        }
        public bool IsUrgent
        {
            get { return _entity.IsUrgent; }
            set
            {
                _entity.IsUrgent = value;
                RaisePropertyChanged(() => IsUrgent);
            }
        }
        public DateTime? PerformToDate
        {
            get { return _entity.PerformToDate; }
            set
            {
                _entity.PerformToDate = value;
                RaisePropertyChanged(() => PerformToDate);
            }
        }
        public DateTime? ClosedDate
        {
            get { return _entity.ClosedDate; }
            set
            {
                _entity.ClosedDate = value;
                RaisePropertyChanged(() => ClosedDate);
            }
        }
        public string CommentForShip
        {
            get { return _entity.CommentForShip; }
            set
            {
                _entity.CommentForShip = value;
                RaisePropertyChanged(() => CommentForShip);
            }
        }
        /// <summary>
        /// Not backed by the row. It stays null unless GetByIdWithItems loads it. SaveWithItems
        /// adds it when its Id is 0 and only refreshes its change info when the Id is above 0.
        /// </summary>
        public PMS_Requisition_InnerInfo InnerInfo { get; set; }

        private PMS_RequisitionDepartment _Department = null;
        /// <summary>
        /// Wraps the related department only if that reference is already loaded and never loads it
        /// itself, so without an Include it stays null. The getter assigns through the setter, so
        /// the first read also raises a change notification.
        /// </summary>
        public PMS_RequisitionDepartment Department
        {
            get 
            {
                if (_Department == null && _entity.pms_RequisitionDepartmentReference.IsLoaded)
                    Department = new PMS_RequisitionDepartment(_entity.pms_RequisitionDepartment);
                return _Department;
            }
            set
            {
                _Department = value;
                RaisePropertyChanged(() => Department);
            }
        }
        private PMS_RequisitionType _Type = null;
        /// <summary>
        /// Same lazy wrapping as Department, with one extra check: the type is optional, so nothing
        /// is wrapped while IdRequisitionType is null.
        /// </summary>
        public PMS_RequisitionType Type
        {
            get
            {
                if (_Type == null && IdRequisitionType.HasValue && _entity.pms_RequisitionTypeReference.IsLoaded)
                    Type = new PMS_RequisitionType(_entity.pms_RequisitionType);
                return _Type;
            }
            set
            {
                _Type = value;
                RaisePropertyChanged(() => Type);
            }
        }

        private List<PMS_SpareOrderItem> _Items = null;
        /// <summary>
        /// Used only for the Spare kind and filled by GetByIdWithItems. SaveComplex and
        /// SaveWithItems iterate it, so it must be non-null before either of them runs on a spare
        /// requisition.
        /// </summary>
        public List<PMS_SpareOrderItem> Items
        {
            get { return _Items; }
            set { _Items = value; RaisePropertyChanged(() => Items); }
        }

        private List<PMS_JobOrderItem> _ItemsJob = null;
        /// <summary>
        /// The Job-kind counterpart of Items. SaveComplexJob and SaveWithItems iterate it, so it
        /// must be set first.
        /// </summary>
        public List<PMS_JobOrderItem> ItemsJob
        {
            get { return _ItemsJob; }
            set { _ItemsJob = value; RaisePropertyChanged(() => ItemsJob); }
        }
        
        #endregion

        #region Свойства, не связанные с БД

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.SpareRequisition; } }

        /// <summary>
        /// These counts are filled only by getAllWithItemsCount. They stay 0 on requisitions loaded
        /// any other way, and also when the matching count flag was false.
        /// </summary>
        public int ItemCount { get; private set; }
        public int ConfirmedItemCount { get; private set; }
        public int RejectedItemCount { get; private set; }
        public int DeliveriedItemCount { get; private set; }
        public int ClosedItemCount { get; private set; }

        #endregion

        #region Методы и конструкторы

        #region Конструкторы

        public PMS_Requisition() : base(EntitySetName) { }
        public PMS_Requisition(int id) : base(EntitySetName, id) { }

        #region Creating object with load referencies

        /// <summary>
        /// Wrap an EDM row that is already loaded. The overload taking a context keeps the wrapper
        /// tied to that context, which GetByIdWithItems uses when useForEdit is true.
        /// </summary>
        internal PMS_Requisition(EDM.pms_Requisition entity) : base(EntitySetName, entity) { }
        internal PMS_Requisition(EDM.pms_Requisition entity, MainContext context) : base(EntitySetName, entity, context) { }

        #endregion

        #endregion

        #region Перегруженные/переопределённые методы и свойства

        /// <summary>
        /// Opens a fresh context and loads the row together with its change info record. Single
        /// throws when no row matches the id, so a missing id fails here instead of producing null.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_Requisitions.Include(UsualEntity.ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }
        /// <summary>
        /// The new empty requisition copies only Kind, so Kind-dependent branches in the new object
        /// follow the same path as this one.
        /// </summary>
        internal override ChangingEntity<EDM.pms_Requisition> GetNewChangingIC_EntityObject()
        {
            return new PMS_Requisition() { Kind = this.Kind };
        }

        internal override ChangingEntitySpecificity Specificity
        {
            // Builds a new specificity on every read: the ship manager kind, two-way export and
            // import, and a true third flag.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.TwoWay, true); }
        }

        #endregion

        #region Складские операции

        /// <summary>
        /// A null list means nothing to add. Each item takes this requisition's Id before it is
        /// added, so the requisition must already be added and hold its Id; AddComplex calls
        /// AddInTransact first for that reason.
        /// </summary>
        internal void AddItemsInTransact(List<PMS_SpareOrderItem> items, ref List<UsedContext> listUsedContext)
        {
            if (items == null)
                return;
            foreach (PMS_SpareOrderItem item in items)
            {
                item.IdRequisition = Id;
                item.AddInTransact(ref listUsedContext);
            }
        }
        /// <summary>
        /// Each item must carry a non-null JobPlan, because the plan is dereferenced after the item
        /// add. The item is added first so that its new Id can become the plan's IdJobOrderItem
        /// before the plan itself is added.
        /// </summary>
        internal void AddItemsInTransactJob(List<PMS_JobOrderItem> items, ref List<UsedContext> listUsedContext)
        {
            if (items == null)
                return;
            PMS_JobPlan jobPlan;
            foreach (PMS_JobOrderItem item in items)
            {
                jobPlan = item.JobPlan;
                item.IdRequisition = Id;
                item.AddInTransact(ref listUsedContext);
                jobPlan.IdJobOrderItem = item.Id;
                jobPlan.AddInTransact(ref listUsedContext);
            }
        }
        /// <summary>
        /// For each item, a removing command for this requisition's ship is queued inside the
        /// transaction where one is required, and only then does the item run CheckForDelete.
        /// </summary>
        internal void CheckForDeleteItemsInTransact(List<PMS_SpareOrderItem> items, ref List<UsedContext> listUsedContext)
        {
            if (items == null)
                return;
            foreach (PMS_SpareOrderItem item in items)
            {
                RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(item, false, IdShip, ref listUsedContext);
                item.CheckForDelete();
            }
        }
        /// <summary>
        /// The job plan is checked first, using this requisition's context, and queues its own
        /// remove command. The order item then follows the same steps as the spare variant.
        /// </summary>
        internal void CheckForDeleteItemsInTransactJob(List<PMS_JobOrderItem> items, ref List<UsedContext> listUsedContext)
        {
            if (items == null)
                return;
            foreach (PMS_JobOrderItem item in items)
            {
                if (item.JobPlan != null)
                    item.JobPlan.CheckForDelete_AddRemoveCommand(ref listUsedContext, _context);
                RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(item, false, IdShip, ref listUsedContext);
                item.CheckForDelete();
            }
        }

        /// <summary>
        /// Children are read from the database by Id rather than taken from Items or ItemsJob, so
        /// deletion also works on a requisition loaded without its items. The base delete runs
        /// last, so child rows go before the parent row.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            List<PMS_SpareOrderItem> items;
            List<PMS_JobPlan> jobPlanList;
            List<PMS_JobOrderItem> items2;

            if (Kind == RequisitionKind.Spare)
            {
                items = PMS_SpareOrderItem.GetItemsForRequisition(Id);
                foreach (var item in items)
                    item.DeleteWithImitatorInTransact(ref listUsedContext);
            }
            else
            {
                // Besides the items, this returns their job plans through the out list. Those
                // plans are deleted before the items, and the call is skipped when the list is
                // empty.
                items2 = PMS_JobOrderItem.GetItemsForRequisition(Id, out jobPlanList);
                if (jobPlanList.Count > 0)
                    PMS_JobPlan.DeleteNotExtportedPlanListInTransact(jobPlanList, ref listUsedContext);
                foreach (var item in items2)
                    item.DeleteWithImitatorInTransact(ref listUsedContext);
            }
            
            base.DeleteInTransact(ref listUsedContext);
        }


        /// <summary>
        /// Returns one query per related table holding change info: this requisition's inner info,
        /// its spare order items, and those items' inner infos, each filtered by this Id.
        /// </summary>
        protected internal override List<IQueryable<IC_LogRecordWithChangeInfo>> GetQueriesForEntitiesForCreatingViewTransformerChangeInfo(EDM.MainContext context)
        {
            return new List<IQueryable<IC_LogRecordWithChangeInfo>>()
            {
                context.pms_Requisition_InnerInfos.Where(i=>i.IdRequisition == this.Id),
                context.pms_SpareOrderItems.Where(i=> i.IdRequisition == this.Id),
                context.pms_SpareOrderItem_InnerInfos.Where(i => i.pms_SpareOrderItem.IdRequisition == this.Id)
            };
        }

        #endregion

        #endregion


        #endregion


        /// <summary>
        /// Builds a single filtered query and projects each requisition together with its item
        /// counts, so all counts are computed by the database in one round trip. Flags left false
        /// put a constant 0 in the projection instead of a count.
        /// </summary>
        private static List<PMS_Requisition> getAllWithItemsCount(int? idShip, RequisitionKind requisitionKind, bool getActual, int? idDepartment, bool needLoadChangeInfo,
            bool needCountConfirmedItem = false, bool needCountRejectedItem = false, bool needCountDeliveryItem = false, bool needCountClosedItem = false,
            DateTime? dateFrom = null, DateTime? dateTo = null)
        {
            List<PMS_Requisition> result = new List<PMS_Requisition>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Requisition> query;
                query = needLoadChangeInfo ? context.pms_Requisitions.Include(UsualEntity.ChangeInfoRecord.EntityName) : context.pms_Requisitions;
                // A null ship skips the filter, so requisitions of every ship are returned.
                if (idShip.HasValue)
                    query = query.Where(item => item.IdShip == idShip);
                query = query.Where(item => item.Kind == (int)requisitionKind);
                // With getActual true, every status except ClosedByCompany is returned; with
                // false, only ClosedByCompany.
                if (getActual)
                    query = query.Where(i => i.Status != (int)RequisitionStatus.ClosedByCompany);
                else
                    query = query.Where(i => i.Status == (int)RequisitionStatus.ClosedByCompany);

                // The closed-date range applies only when both bounds are given, and it is
                // inclusive at each end; a single bound on its own is ignored.
                if (dateFrom.HasValue && dateTo.HasValue)
                {
                    query = query.Where(item => item.ClosedDate >= dateFrom && item.ClosedDate <= dateTo);
                }

                if (idDepartment.HasValue)
                    query = query.Where(i => i.IdRequisitionDepartment == idDepartment.Value);
                if (requisitionKind == RequisitionKind.Spare)
                {
                    // The status buckets nest. For items with the statuses NotConfirmed,
                    // Confirmed, ConfirmedByShip and Rejected, the results are all 4, confirmed 3,
                    // delivered 2, closed 1 and rejected 1. The department and type are projected
                    // so that they come into the context with the requisition.
                    var queryResult = query.Select(i => new { 
                        entity = i, 
                        department = i.pms_RequisitionDepartment, // Загружаем, чтобы не таскать контекст в наследниках (не лезть в контекст вообще)
                        type = i.pms_RequisitionType, // Загружаем, чтобы не таскать контекст в наследниках (не лезть в контекст вообще)
                        allItemsCount = i.pms_SpareOrderItems.Count, 
                        confirmedItemsCount = needCountConfirmedItem ? i.pms_SpareOrderItems.Count(j => j.Status == (int)OrderItemStatus.NotConfirmed || j.Status == (int)OrderItemStatus.Confirmed || j.Status == (int)OrderItemStatus.ConfirmedByShip) : 0, 
                        rejectedItemsCount = needCountRejectedItem ? i.pms_SpareOrderItems.Count(j => j.Status == (int)OrderItemStatus.Rejected) : 0, 
                        deliveriedItemsCount = needCountDeliveryItem ? i.pms_SpareOrderItems.Count(j => j.Status == (int)OrderItemStatus.Confirmed || j.Status == (int)OrderItemStatus.ConfirmedByShip) : 0, 
                        closedItemsCount = needCountClosedItem ? i.pms_SpareOrderItems.Count(j => j.Status == (int)OrderItemStatus.ConfirmedByShip) : 0 });
                    // Enumerating runs the query while the context is still open. Each row is
                    // wrapped with the context-free constructor, and the context is disposed when
                    // the using block ends.
                    foreach (var i in queryResult)
                    {
                        var temp = new PMS_Requisition(i.entity);
                        temp.ItemCount = i.allItemsCount;
                        temp.ConfirmedItemCount = i.confirmedItemsCount;
                        temp.RejectedItemCount = i.rejectedItemsCount;
                        temp.DeliveriedItemCount = i.deliveriedItemsCount;
                        temp.ClosedItemCount = i.closedItemsCount;
                        result.Add(temp);
                    }
                }
                else
                {
                    // Identical to the spare branch, but the counts are taken over
                    // pms_JobOrderItems.
                    var queryResult = query.Select(i => new
                    {
                        entity = i,
                        department = i.pms_RequisitionDepartment, // Загружаем, чтобы не таскать контекст в наследниках (не лезть в контекст вообще)
                        type = i.pms_RequisitionType, // Загружаем, чтобы не таскать контекст в наследниках (не лезть в контекст вообще)
                        allItemsCount = i.pms_JobOrderItems.Count,
                        confirmedItemsCount = needCountConfirmedItem ? i.pms_JobOrderItems.Count(j => j.Status == (int)OrderItemStatus.NotConfirmed || j.Status == (int)OrderItemStatus.Confirmed || j.Status == (int)OrderItemStatus.ConfirmedByShip) : 0,
                        rejectedItemsCount = needCountRejectedItem ? i.pms_JobOrderItems.Count(j => j.Status == (int)OrderItemStatus.Rejected) : 0,
                        deliveriedItemsCount = needCountDeliveryItem ? i.pms_JobOrderItems.Count(j => j.Status == (int)OrderItemStatus.Confirmed || j.Status == (int)OrderItemStatus.ConfirmedByShip) : 0,
                        closedItemsCount = needCountClosedItem ? i.pms_JobOrderItems.Count(j => j.Status == (int)OrderItemStatus.ConfirmedByShip) : 0
                    });
                    foreach (var i in queryResult)
                    {
                        var temp = new PMS_Requisition(i.entity);
                        temp.ItemCount = i.allItemsCount;
                        temp.ConfirmedItemCount = i.confirmedItemsCount;
                        temp.RejectedItemCount = i.rejectedItemsCount;
                        temp.DeliveriedItemCount = i.deliveriedItemsCount;
                        temp.ClosedItemCount = i.closedItemsCount;
                        result.Add(temp);
                    }
                }
            }
            return result;
        }

        public static List<PMS_Requisition> GetAllActiveWithItemsCountForShip(RequisitionKind requisitionKind, int? idShip = null)
        {
            // Active list: change info is loaded, every count is computed, and there is no
            // department or date filter.
            return getAllWithItemsCount(idShip, requisitionKind, true, null, true, true, true, true, true);
        }
        public static List<PMS_Requisition> GetAllClosedWithItemsCountForShip(int? idDepartment, RequisitionKind requisitionKind, int? idShip = null,
            DateTime? dateFrom = null, DateTime? dateTo = null)
        {
            // Closed list: change info is not loaded and only the rejected and closed counts are
            // computed, so ConfirmedItemCount and DeliveriedItemCount stay 0.
            return getAllWithItemsCount(idShip, requisitionKind, false, idDepartment, false, false, true, false, true, dateFrom, dateTo);
        }


        /// <summary>
        /// Загрузить заявку вместе с её элементами
        /// </summary>
        public static PMS_Requisition GetByIdWithItems(int id, bool needLoadReferences, bool needLoadInnerInfo, bool needloadInventoryInfo, bool useForEdit)
        {
            // Created outside a using block because, when useForEdit is true, the returned objects
            // keep using it. It is disposed on the not-found path and at the end when not editing.
            var context = MainEntity.CreateCurrentContext();
            ObjectQuery<pms_Requisition> temp1 = context.pms_Requisitions;
            // Including the department and type lets the Department and Type getters wrap them
            // without another query.
            if (needLoadReferences)
                temp1 = temp1.Include(PMS_RequisitionDepartment.EntityName).Include(PMS_RequisitionType.EntityName);
            // SingleOrDefault gives null when no row matches, and the method then returns null.
            var temp = temp1.SingleOrDefault(i => i.Id == id);
            if (temp == null)
            {
                context.Dispose();
                return null;
            }
            PMS_Requisition requisition = useForEdit ? new PMS_Requisition(temp, context) : new PMS_Requisition(temp);
            if (needLoadInnerInfo)
            {
                // A requisition is expected to have at most one inner info; SingleOrDefault throws
                // if several match.
                var innerInfo = context.pms_Requisition_InnerInfos.SingleOrDefault(i => i.IdRequisition == id);
                if (innerInfo != null)
                    requisition.InnerInfo = useForEdit ? new PMS_Requisition_InnerInfo(innerInfo, context) : new PMS_Requisition_InnerInfo(innerInfo);
            }

            // Only the list that matches Kind is created; the other stays null.
            if ((RequisitionKind)temp.Kind == RequisitionKind.Job)
            {
                requisition.ItemsJob = new List<PMS_JobOrderItem>();
                // Inventory info is requested only when it was asked for and the status is at
                // least ConfirmedByCompany.
                var items = PMS_JobOrderItem.loadItemsForRequisitionInContext(id, context, needLoadInnerInfo, needloadInventoryInfo && requisition.Status >= RequisitionStatus.ConfirmedByCompany);
                foreach (var item in items)
                {
                    PMS_JobOrderItem entity = useForEdit ? new PMS_JobOrderItem(item, context) : new PMS_JobOrderItem(item);
                    // Each job item has at most one plan. The plan is wrapped without the context
                    // even in edit mode, and its PlanDate is copied into the item's PerformToDate.
                    var plan = item.pms_JobPlans.SingleOrDefault();
                    if (plan != null)
                    {
                        entity.JobPlan = new PMS_JobPlan(plan);
                        entity.PerformToDate = plan.PlanDate; 
                    }
                    // The IsLoaded check reads inner infos only when the loader already brought
                    // them, so no extra load is triggered here.
                    if (needLoadInnerInfo && item.pms_JobOrderItem_InnerInfos.IsLoaded)
                    {
                        var ii = item.pms_JobOrderItem_InnerInfos.SingleOrDefault();
                        if (ii != null)
                            entity.InnerInfo = useForEdit ? new PMS_JobOrderItem_InnerInfo(ii, context) : new PMS_JobOrderItem_InnerInfo(ii);
                    }
                    requisition.ItemsJob.Add(entity);
                }
            }
            else
            {
                requisition.Items = new List<PMS_SpareOrderItem>();
                var items = PMS_SpareOrderItem.loadItemsForRequisitionInContext(id, context, needLoadInnerInfo,
                    needloadInventoryInfo && requisition.Status >= RequisitionStatus.ConfirmedByCompany);                
                foreach (var item in items)
                {
                    PMS_SpareOrderItem entity = useForEdit ? new PMS_SpareOrderItem(item, context) : new PMS_SpareOrderItem(item);
                    if (needLoadInnerInfo && item.pms_SpareOrderItem_InnerInfos.IsLoaded)
                    {
                        var ii = item.pms_SpareOrderItem_InnerInfos.SingleOrDefault();
                        if (ii != null)
                            entity.InnerInfo = useForEdit ? new PMS_SpareOrderItem_InnerInfo(ii, context) : new PMS_SpareOrderItem_InnerInfo(ii);
                    }
                    // The inventory record is read only for spare items when it was loaded, and it
                    // is wrapped without the context.
                    if (needloadInventoryInfo && item.pms_StoreInventoryRecords.IsLoaded)
                    {
                        var ir = item.pms_StoreInventoryRecords.SingleOrDefault();
                        if (ir != null)
                            entity.InventoryRecord = new PMS_StoreInventoryRecord(ir);
                    }
                    requisition.Items.Add(entity);
                }
            }
            // In edit mode the context stays open, owned by the returned requisition and its
            // children.
            if (!useForEdit)
                context.Dispose();
            return requisition;
        }

        /// <summary>
        /// Запросить количество ещё не закрытых заявок по какому нибудь судну
        /// </summary>
        public static int GetNotClosedByCompanyCount(RequisitionKind requisitionKind, int? idShip)
        {
            // The count runs in the database. A null ship counts across all ships, for example
            // every open spare requisition in the system.
            using (var context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Requisition> query = context.pms_Requisitions;
                if (idShip.HasValue)
                    query = query.Where(item => item.IdShip == idShip);
                // The kind comparison is made on the database side against the numeric kind value.
                return query.Where(i => i.Kind == (int)requisitionKind && i.Status != (int)RequisitionStatus.ClosedByCompany).Count();
            }
        }

        /// <summary>
        /// Проверяет, был ли когда-нибудь импортирован хотя бы один элемент заявки
        /// </summary>
        public bool WasAnyRequisitionItemsEverImported()
        {
            // True when any item of the matching kind has change info with an ImportDate set; a
            // requisition with no items gives false.
            bool result;
            using (var context = MainEntity.CreateCurrentContext())
                if (Kind == RequisitionKind.Job)
                    result = context.pms_JobOrderItems.Where(i => i.IdRequisition == this.Id).Any(i => i.C_ChangeInfo.ImportDate != null);
                else
                    result = context.pms_SpareOrderItems.Where(i => i.IdRequisition == this.Id).Any(i => i.C_ChangeInfo.ImportDate != null);
            return result;
        }

        #region Creating with items

        /// <summary>
        /// The requisition is added first so that its Id exists before AddItemsInTransact stamps
        /// that Id onto each item.
        /// </summary>
        public virtual void AddComplex(List<PMS_SpareOrderItem> items)
        {
            using (TransactionScope trScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    AddInTransact(ref listUsedContext);
                    AddItemsInTransact(items, ref listUsedContext);

                    // Complete only marks the scope to commit. If anything throws before this
                    // point, disposing the scope rolls everything back and AcceptAllChanges never
                    // runs.
                    trScope.Complete();

                    foreach (UsedContext element in listUsedContext) element.Context.AcceptAllChanges();
                }
                finally
                {
                    // The finally block runs on success and failure alike, so every context
                    // collected during the transaction gets its dispose-on-request call.
                    foreach (UsedContext element in listUsedContext) element.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// The job variant of AddComplex: each item's plan is added right after that item, inside
        /// the same transaction.
        /// </summary>
        public virtual void AddComplexJob(List<PMS_JobOrderItem> items)
        {
            using (TransactionScope trScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    AddInTransact(ref listUsedContext);
                    AddItemsInTransactJob(items, ref listUsedContext);

                    trScope.Complete();

                    foreach (UsedContext element in listUsedContext) element.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext element in listUsedContext) element.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Сохраняет объект со всеми детьми.
        /// </summary>
        public virtual bool SaveComplex(List<PMS_SpareOrderItem> itemsForAdding, List<PMS_SpareOrderItem> itemsForDeleting)
        {
            // Change info is refreshed on the requisition and on every current item before the
            // transaction, so Items must be non-null.
            UpdateChangeInfo();
            foreach (var item in Items)
                item.UpdateChangeInfo();

            var result = false;
            using (TransactionScope trScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Deletions run first, then the requisition save, then the additions. The
                    // result is true when the save reports a change or at least one item was
                    // added; for example, no field changes with 2 added items gives true.
                    // Deletions alone do not set it.
                    CheckForDeleteItemsInTransact(itemsForDeleting, ref listUsedContext);
                    result |= SaveInTransact(ref listUsedContext);
                    AddItemsInTransact(itemsForAdding, ref listUsedContext);
                    result |= itemsForAdding != null && itemsForAdding.Count > 0;

                    trScope.Complete();

                    foreach (UsedContext element in listUsedContext) element.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext element in listUsedContext) element.DisposeContextOnRequest();
                }
            }
            return result;
        }

        /// <summary>
        /// Сохраняет объект со всеми детьми и скаченной информацией плана планово-предупредительных работ.
        /// </summary>
        public virtual bool SaveComplexJob(List<PMS_JobOrderItem> itemsForAdding, List<PMS_JobOrderItem> itemsForDeleting, List<PMS_JobOrderItem> itemsForModify, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoMethod)
        {
            // Change info is refreshed on the requisition and on every current job item before the
            // transaction, so ItemsJob must be non-null.
            UpdateChangeInfo();
            foreach (var item in ItemsJob)
                item.UpdateChangeInfo();

            var result = false;
            using (TransactionScope trScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    CheckForDeleteItemsInTransactJob(itemsForDeleting, ref listUsedContext);
                    result |= SaveInTransact(ref listUsedContext);
                    AddItemsInTransactJob(itemsForAdding, ref listUsedContext);
                    result |= itemsForAdding != null && itemsForAdding.Count > 0;

                    // itemsForModify must be non-null. For each modified item that has a plan, a
                    // fresh change info imitator is attached to a new context, updated through the
                    // caller's callback, and saved in the same transaction. These saves do not
                    // affect the result.
                    foreach (PMS_JobOrderItem item in itemsForModify.Where(i => i.JobPlan != null))
                    {
                        item.JobPlan.ChangeInfo = ChangingEntityManager.CreateChangeInfoImitator(item.JobPlan);
                        item.JobPlan.ChangeInfo.AttachEntityToNewContext();
                        updateChangeInfoMethod(item.JobPlan, true);
                        item.JobPlan.ChangeInfo.SaveInTransact(ref listUsedContext);
                    }

                    trScope.Complete();

                    foreach (UsedContext element in listUsedContext) element.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext element in listUsedContext) element.DisposeContextOnRequest();
                }
            }
            return result;
        }

        /// <summary>
        /// Сохраняет объект со всеми детьми.
        /// </summary>
        public bool SaveWithItems()
        {
            // Change info is refreshed only on inner infos that are already stored (Id above 0);
            // new ones with Id 0 are added inside the transaction below.
            UpdateChangeInfo();
            if (InnerInfo != null && InnerInfo.Id > 0)
                InnerInfo.UpdateChangeInfo();
            if (Kind == RequisitionKind.Spare)
                foreach (PMS_SpareOrderItem item in Items)
                {
                    item.UpdateChangeInfo();
                    if (item.InnerInfo != null && item.InnerInfo.Id > 0)
                        item.InnerInfo.UpdateChangeInfo();
                }
            else
                foreach (PMS_JobOrderItem item in ItemsJob)
                {
                    item.UpdateChangeInfo();
                    if (item.InnerInfo != null && item.InnerInfo.Id > 0)
                        item.InnerInfo.UpdateChangeInfo();
                }

            var result = false;
            using (TransactionScope trScope = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // A new requisition inner info is linked by this requisition's Id and counts
                    // as a change.
                    if (InnerInfo != null && InnerInfo.Id == 0)
                    {
                        InnerInfo.IdRequisition = Id;
                        InnerInfo.AddInTransact(ref listUsedContext);
                        result = true;
                    }
                    if (Kind == RequisitionKind.Spare)
                    {
                        // New item inner infos are linked by their item's Id, so those items must
                        // already be stored.
                        foreach (PMS_SpareOrderItem item in Items.Where(i => i.InnerInfo != null && i.InnerInfo.Id == 0))
                        {
                            item.InnerInfo.IdSpareOrderItem = item.Id;
                            item.InnerInfo.AddInTransact(ref listUsedContext);
                            result = true;
                        }
                        // A spare item with no ship spare (IdSpare_Ship null or 0) but with a
                        // library spare gets a ship spare created from that library entry for this
                        // ship. The ship spare is added with its content, and its new Id is
                        // written to the item before the requisition save.
                        foreach (PMS_SpareOrderItem item in Items.Where(i => (i.IdSpare_Ship == null || i.IdSpare_Ship == 0) && i.SpareLib != null))
                        {
                            PMS_Spare_Ship spareShip = PMS_Spare_Ship.CreateSpareForShipFromSpareLib(item.SpareLib, IdShip, true, ChangingEntityManager.SetChangeInfoForNewEntity);
                            spareShip.AddWithContentInTransact(ref listUsedContext);
                            item.IdSpare_Ship = spareShip.Id;
                            result = true;
                        }
                    }
                    else
                    {
                        foreach (PMS_JobOrderItem item in ItemsJob.Where(i => i.InnerInfo != null && i.InnerInfo.Id == 0))
                        {
                            item.InnerInfo.IdJobOrderItem = item.Id;
                            item.InnerInfo.AddInTransact(ref listUsedContext);
                            result = true;
                        }
                        // For each rejected job item whose plan is not yet marked Deleted, the
                        // plan is marked Deleted and a removing command for this ship is created
                        // and queued. Requiring the Deleted result to be absent keeps later saves
                        // from queuing the same command again.
                        foreach (PMS_JobOrderItem item in ItemsJob.Where(i => i.JobPlan != null && i.JobPlan.Result != JobPlanResult.Deleted && i.Status.HasValue && i.Status.Value == OrderItemStatus.Rejected))
                        {
                            item.JobPlan.Result = JobPlanResult.Deleted;
                            item.JobPlan.CreateRemovingCommand(IdShip, DateTime.Now, true);
                            ChangingEntityManager.AddRemoveCommandInTransact(item.JobPlan.RemoveCommand, ref listUsedContext);
                            result = true;
                        }
                    }
                    // The OR keeps true when an earlier step already found a change, even if the
                    // requisition save itself reports none.
                    result |= SaveInTransact(ref listUsedContext);

                    trScope.Complete();

                    foreach (UsedContext element in listUsedContext) element.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext element in listUsedContext) element.DisposeContextOnRequest();
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Status is changed and saved on an imitator attached to a new context. ClosedDate is left
        /// as it is, so the closed-date range filter depends on the date set earlier by closing.
        /// </summary>
        public static void MoveToHistory(PMS_Requisition requisition)
        {
            var req = (requisition.CreateSelfImitator() as PMS_Requisition);
            req.AttachEntityToNewContext();
            req.Status = RequisitionStatus.ClosedByCompany;
            req.Save();
        }

        /// <summary>
        /// Prepares the closed imitator and saves it at once.
        /// </summary>
        public static void Close(PMS_Requisition requisiton)
        {
            var req = PrepareRequisitionForClosing(requisiton);
            req.Save();
        }

        /// <summary>
        /// Sets ClosedByShip and stamps ClosedDate with DateTime.Today, which has no time part, so
        /// an inclusive dateTo given as that day still matches. The imitator is returned without
        /// being saved.
        /// </summary>
        internal static PMS_Requisition PrepareRequisitionForClosing(PMS_Requisition requisiton)
        {
            var req = (requisiton.CreateSelfImitator() as PMS_Requisition);
            req.AttachEntityToNewContext();
            req.Status = RequisitionStatus.ClosedByShip;
            req.ClosedDate = DateTime.Today;

            return req;
        }
    }
}
