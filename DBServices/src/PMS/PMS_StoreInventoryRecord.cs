/*
 * Represents one entry in a store's inventory log: a quantity of a store item that either arrived
 * or was used. The entry may be tied to a job history record, a spare order item and a ship.
 * Navigation wrappers (store item, job, job history, requisition) are built from the underlying
 * entity only when the query loaded those references with Include, otherwise they stay null until
 * assigned. Static methods read entries by store item, date range or job history record.
 * DoReception and DoConsumption run a stored procedure, update the store item's change info and
 * insert the entry inside one TransactionScope, then accept changes on all contexts used and
 * dispose them.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Linq.Expressions;

using System.Transactions;

using System.Collections.ObjectModel;





using DBServices.PMS.Requisition;
using DBServices.UsualEntity;

namespace DBServices.PMS
    {
    /// <summary>
    /// Запись в журнале операций по поступлению и расходу материалов из склада.
    /// </summary>
    public class PMS_StoreInventoryRecord : PMS_ChangingLogRecord<EDM.pms_StoreInventoryRecord>, PMS_INotRequiredAcceptByCompany, PMS_IIsOwnedByShip, PMS_ICanExportToCompany
        {
        private ChangeInfoRecord _ChangeInfo;

        /// <summary>
        /// StoreReserve and Ship are only ever filled by assignment; StoreItem also loads lazily
        /// from the entity.
        /// </summary>
        private PMS_StoreItem _StoreItem; private PMS_IStoreReserve _StoreReserve; private Ship _Ship;

        private PMS_Job _Job;
        private PMS_JobHistoryRecord _JobHistoryRecord;

        private PMS_Requisition _SpareRequisition;

        #region Свойства

        internal static string EntitySetName { get { return "pms_StoreInventoryRecords"; } }
        internal static string EntityName { get { return "pms_StoreInventoryRecord"; } }

        public Int32 IdStoreItem { get { return _entity.IdStoreItem; } set { _entity.IdStoreItem = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdStoreItem")); } }

        /// <summary>
        /// Always a quantity, never signed; IsConsumption gives its direction.
        /// </summary>
        public Decimal Number { get { return _entity.Number; } set { _entity.Number = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Number")); } }

        public Boolean IsConsumption { get { return _entity.IsConsumption; } set { _entity.IsConsumption = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsConsumption")); } }

        public DateTime Date { get { return _entity.Date; } set { _entity.Date = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Date")); } }
        
        public Int32? IdJobHistoryRecord { get { return _entity.IdJobHistoryRecord; } set { _entity.IdJobHistoryRecord = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdJobHistoryRecord")); } }

        public Int32? IdSpareOrderItem
            {
            get { return _entity.IdSpareOrderItem; }
            set { _entity.IdSpareOrderItem = value; RaisePropertyChanged(() => IdSpareOrderItem); }
            }
        // === IdSpareOrderItem (end)


        public String Note { get { return _entity.Note; } set { _entity.Note = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Note")); } }

        public Int32? IdShip { get { return _entity.IdShip; } set { _entity.IdShip = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdShip")); } }
        
        #endregion

        #region Неотображаемые в БД свойства

        /// <summary>
        /// The quantity split by direction: Number 5 with IsConsumption false gives ReceptionNumber
        /// 5 and ConsumptionNumber null, and IsConsumption true gives the reverse.
        /// </summary>
        public Decimal? ReceptionNumber { get { return IsConsumption ? null : (Decimal?)Number; } }

        public Decimal? ConsumptionNumber { get { return IsConsumption ? (Decimal?)Number : null; } }

        /// <summary>
        /// True whenever a job history record id is set, regardless of IsConsumption.
        /// </summary>
        public Boolean IsConsumptionByJob { get { return IdJobHistoryRecord.HasValue; } }

        public PMS_StoreItem StoreItem
            {
            get
                {
                // Built only when the query included the store item; otherwise null until
                // assigned, and DoReception and DoConsumption read it.
                if (_StoreItem == null)
                    if (_entity.pms_StoreItemReference.IsLoaded)
                        _StoreItem = new PMS_StoreItem(_entity.pms_StoreItem);
                return _StoreItem;
                }
            set { _StoreItem = value; RaisePropertyChanged(() => StoreItem); }
            }

        public PMS_IStoreReserve StoreReserve { get { return _StoreReserve; } set { _StoreReserve = value; } }

        public Ship Ship
            {
            get { return _Ship; }
            set { _Ship = value; RaisePropertyChanged(() => Ship); }
            }

        /// <summary>
        /// История работ для потребления.
        /// </summary>
        public PMS_JobHistoryRecord JobHistoryRecord
            {
            get
                {
                // Needs both the id and the loaded reference, so a record loaded without Include
                // returns null even when the id is set.
                if (_JobHistoryRecord == null)
                    if (IdJobHistoryRecord.HasValue && _entity.pms_JobHistoryRecordReference.IsLoaded)
                        _JobHistoryRecord = new PMS_JobHistoryRecord(_entity.pms_JobHistoryRecord);
                return _JobHistoryRecord;
                }
            set { _JobHistoryRecord = value; RaisePropertyChanged(() => JobHistoryRecord); }
            }

        /// <summary>
        /// Работа для потребления
        /// </summary>
        public PMS_Job Job
            {
            get
                {
                // Needs the two-level include from job history record to job, which
                // GetForStoreItemByPeriod supplies.
                if (_Job == null)
                    if (IdJobHistoryRecord.HasValue && _entity.pms_JobHistoryRecordReference.IsLoaded && _entity.pms_JobHistoryRecord.pms_JobReference.IsLoaded)
                        _Job = new PMS_Job(_entity.pms_JobHistoryRecord.pms_Job);
                return _Job;
                }
            set { _Job = value; RaisePropertyChanged(() => Job); }
            }

        /// <summary>
        /// Закупка
        /// </summary>
        public PMS_Requisition SpareRequisition
            {
            get
                {
                // Needs the spare order item and its requisition loaded, which the second Include
                // in GetForStoreItemByPeriod supplies.
                if (_SpareRequisition == null)
                    if (IdSpareOrderItem.HasValue && _entity.pms_SpareOrderItemReference.IsLoaded && _entity.pms_SpareOrderItem.pms_RequisitionReference.IsLoaded)
                        _SpareRequisition = new PMS_Requisition(_entity.pms_SpareOrderItem.pms_Requisition);
                return _SpareRequisition;
                }
            set { _SpareRequisition = value; RaisePropertyChanged(() => SpareRequisition); }
            }

        #endregion

        #region Конструкторы

        public PMS_StoreInventoryRecord() : base(EntitySetName) { _entity = new EDM.pms_StoreInventoryRecord(); }

        public PMS_StoreInventoryRecord(Int32 id) : base(EntitySetName, id) { }

        /// <summary>
        /// Конструктор фабрики.
        /// </summary>
        /// <param name="entity">Объект сущности.</param>
        internal PMS_StoreInventoryRecord(EDM.pms_StoreInventoryRecord entity) : base(EntitySetName, entity) { }

        #endregion

        #region Переопределяемые методы

        protected override void createContextAndEntity(Int32 id)
            {
            _context = MainEntity.CreateCurrentContext();
            // Single throws if no row, or more than one row, has this id.
            _entity = _context.pms_StoreInventoryRecords.Single(item => item.Id == id);
            }

        public override T SelfConstructor<T>() { return new PMS_StoreInventoryRecord() as T; }
        #endregion
        
        #region Хранимые процедуры

        /// <summary>
        /// Runs the consumption procedure in a new context and reports success by returning true;
        /// on success the context and the insert of this record join listUsedContext for the caller
        /// to complete and dispose.
        /// </summary>
        internal Boolean DoConsumptionInTransact(ref List<UsedContext> listUsedContext)
            {
            var context = MainEntity.CreateCurrentContext();
            var resultO = new System.Data.Objects.ObjectParameter("result", typeof(Int32));
            var currentNumberInStoreO = new System.Data.Objects.ObjectParameter("currentNumberInStore", typeof(Decimal));
            var currentNumberReserveO = new System.Data.Objects.ObjectParameter("currentNumberReserve", typeof(Decimal));
            var currentNumberAllReserveO = new System.Data.Objects.ObjectParameter("currentNumberAllReserve", typeof(Decimal));
            // Without a reserve, both the reserve id and its flag are passed as null; the output
            // parameters receive the store, reserve and total reserve counts and a result code.
            context.DoStoreConsumption(IdStoreItem, Number, StoreReserve == null ? (Int32?)null : StoreReserve.Id, StoreReserve == null ? (Boolean?)null : StoreReserve.IsReserveForJobPlan,currentNumberReserveO, currentNumberAllReserveO, currentNumberInStoreO, resultO);
            // Called before the result is checked, so it runs in both outcomes.
            DBServices.ChangingEntityManager.UpdateAndSaveChangeInfoInTransact(StoreItem, ref listUsedContext);
            // A result of zero or less means the consumption was refused: the in-memory store item
            // and reserve are brought in line with the counts returned by the procedure, and the
            // record is not inserted.
            if ((Int32)resultO.Value <= 0)
                {
                StoreItem.Number = (Decimal)currentNumberInStoreO.Value;
                StoreItem.ReserveCount = (Decimal)currentNumberAllReserveO.Value;
                if (StoreReserve != null)
                    StoreReserve.Number = (Decimal)currentNumberReserveO.Value;
                return false;
                }
            else
                {
                // The context is registered only on success, together with the insert of this
                // record.
                listUsedContext.Add(new UsedContext(context, true));
                AddInTransact(ref listUsedContext);
                return true;
                }
            }

        #endregion

        /// <summary>
        /// Both date bounds are inclusive, and ordering by Id after Date keeps entries on the same
        /// date in a fixed order.
        /// </summary>
        public static ObservableCollection<PMS_StoreInventoryRecord> GetForStoreItemByPeriod(PMS_StoreItem storeItem, DateTime dateFrom, DateTime dateTo)
            {
            ObservableCollection<PMS_StoreInventoryRecord> result = new ObservableCollection<PMS_StoreInventoryRecord>();

            using (EDM.MainContext entity = MainEntity.CreateCurrentContext())
                {
                // These includes fill the references that the Job, JobHistoryRecord and
                // SpareRequisition getters check.
                var linq = entity.pms_StoreInventoryRecords
                    .Include(String.Format("{0}.{1}.{2}", PMS_JobHistoryRecord.EntityName, PMS_Job.EntityName, PMS_TJob.EntityName)) 
                    .Include(String.Format("{0}.{1}",PMS_SpareOrderItem.EntityName,PMS_Requisition.EntityName)) // === IdSpareOrderItem
                    .Where(item => item.IdStoreItem == storeItem.Id)
                    .Where(item => item.Date >= dateFrom && item.Date <= dateTo)
                        .OrderBy(item => item.Date).ThenBy(item => item.Id);
                foreach (var item in linq)
                    {
                    var tmp = new PMS_StoreInventoryRecord(item);
                    // Ship is set only for records with a ship id; the others keep a null Ship.
                    if (item.IdShip.HasValue)
                        tmp.Ship = new Ship(item.IdShip.Value);
                    result.Add(tmp);
                    }
                }
            return result;
            }

        /// <summary>
        /// No Include is used, so the navigation getters of the returned records stay null unless
        /// assigned.
        /// </summary>
        public static List<PMS_StoreInventoryRecord> GetAllForStoreItem(PMS_StoreItem storeItem)
            {
            List<PMS_StoreInventoryRecord> result = new List<PMS_StoreInventoryRecord>();

            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                var linq = context.pms_StoreInventoryRecords.Where(item => item.IdStoreItem == storeItem.Id);
                foreach(var item in linq)
                    result.Add(new PMS_StoreInventoryRecord(item));
            }
            return result;
        }


        /// <summary>
        /// Возвращает список PMS_StoreInventoryRecord для заданной работы.
        /// </summary>
        /// <param name="jobHistoryRecord">Работа</param>
        public static ObservableCollection<PMS_StoreInventoryRecord> GetForJobHistoryRecord(PMS_JobHistoryRecord jobHistoryRecord, Boolean loadStoreItemInfo)
            {
            ObservableCollection<PMS_StoreInventoryRecord> result = new ObservableCollection<PMS_StoreInventoryRecord>();

            using (EDM.MainContext entity = MainEntity.CreateCurrentContext())
                {
                System.Data.Objects.ObjectQuery<EDM.pms_StoreInventoryRecord> linq = entity.pms_StoreInventoryRecords;

                // Store item and spare library are loaded only on request.
                if (loadStoreItemInfo)
                    linq = linq.Include(String.Format("{0}.{1}", PMS_StoreItem.EntityName, PMS_SpareLib.EntityName));

                var linq2 = linq.Where(item => item.IdJobHistoryRecord == jobHistoryRecord.Id);

                // Sorting by spare library name applies only when loadStoreItemInfo is true;
                // otherwise the order is whatever the query returns.
                if (loadStoreItemInfo)
                    linq2 = linq2.OrderBy(item => item.pms_StoreItem.pms_SpareLib.Name);

                foreach (var item in linq2)
                    result.Add(new PMS_StoreInventoryRecord(item));
                }

            return result;
            }

        #region Методы

        /// <summary>
        /// Adds a receipt: the procedure, the store item change info and the insert of this record
        /// all share one transaction, and updateChangeInfo is not used here.
        /// </summary>
        public void DoReception(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo)
            {
            using (TransactionScope ts = dbEntity.CreateTransaction())
                {//start - transaction
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                    {
                    EDM.MainContext context = MainEntity.CreateCurrentContext();
                    context.DoStoreReception(IdStoreItem, Number);
                    listUsedContext.Add(new UsedContext(context, true));
                    #region S_ChangeInfo - Создание обновление ChangeInfo в транзакции
                    DBServices.ChangingEntityManager.UpdateAndSaveChangeInfoInTransact(StoreItem, ref listUsedContext);
                    #endregion
                    //(UP) для последующего расхода
                    AddInTransact(ref listUsedContext);
                    // Complete is reached only if every step succeeded; an exception skips it, so
                    // disposing the scope rolls the transaction back.
                    ts.Complete();
                    foreach (var item in listUsedContext)
						{
						item.Context.AcceptAllChanges();
						}
                    }
                finally
                    {
                    // Runs on success and failure alike, so each registered context gets its
                    // dispose request.
                    foreach (UsedContext item in listUsedContext)
                        {
                        item.DisposeContextOnRequest();
                        }
                    }
                }//finish - transaction
            }

        /// <summary>
        /// Производит расход
        /// </summary>
        public Boolean DoConsumption()
            {
            // Stays false when the procedure refuses the consumption; the scope is still completed
            // in that case.
            Boolean result = false;
            using (TransactionScope ts = dbEntity.CreateTransaction())
                {//start - transaction
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                    {
                    result = DoConsumptionInTransact(ref listUsedContext);
                    ts.Complete();
                    foreach (var item in listUsedContext)
						{
						item.Context.AcceptAllChanges();
						}
                    }
                finally
                    {
                    foreach (UsedContext item in listUsedContext)
                        {
                        item.DisposeContextOnRequest();
                        }
                    }
                }//finish - transaction
            return result;
            }

        #endregion
        }
    }
