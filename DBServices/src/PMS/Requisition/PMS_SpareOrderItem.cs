/*
 * Wraps a spare-order item row in a change-tracked entity. Scalar properties read and write the
 * underlying `_entity` and raise change notifications. Navigation properties build wrapper objects
 * from related rows, but only when the reference is already loaded. Static helpers open a context,
 * query items by id, requisition or ship spare, and either keep that context with the result or
 * dispose it. `CloseItem` saves the item, and optionally an inventory record plus a store
 * reception, in one transaction across several contexts, accepting changes only after the
 * transaction completes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;
using DBServices.EDM;
using BaseLib;
using System.Transactions;

namespace DBServices.PMS.Requisition
{
    public class PMS_SpareOrderItem : ChangingEntity<pms_SpareOrderItem>
    {
        #region С╗цi╨║╟╠¤╥
        internal static string EntitySetName
        {
            get { return "pms_SpareOrderItems"; }
        }
        internal static string EntityName
        {
            get { return "pms_SpareOrderItem"; }
        }
        #endregion

        #region ╫m╦Ё╠╖╨╘╣└╦ф

        /// <summary>
        /// The stored nullable int is cast straight to the enum and back with no range check, so
        /// any stored number becomes an enum value.
        /// </summary>
        public OrderItemStatus? Status
        {
            get { return (OrderItemStatus?)_entity.Status; }
            set
            { _entity.Status = (int?)value; RaisePropertyChanged(() => Status); }
        }
        public int? IdSpare_Ship
        {
            get { return _entity.IdSpare_Ship; }
            set
            { _entity.IdSpare_Ship = value; RaisePropertyChanged(() => IdSpare_Ship); }
        }
        public string OtherSpareName
        {
            get { return _entity.OtherSpareName; }
            set
            { _entity.OtherSpareName = value; RaisePropertyChanged(() => OtherSpareName); }
        }
        public UnitValue? OtherSpareUnit
        {
            get { return (UnitValue?)_entity.OtherSpareUnit; }
            set
            { _entity.OtherSpareUnit = (int?)value; RaisePropertyChanged(() => OtherSpareUnit); }
        }
        /// <summary>
        /// Unlike most fields here this quantity is non-nullable, so a new item starts at zero
        /// until set.
        /// </summary>
        public decimal Number
        {
            get { return _entity.Number; }
            set
            { _entity.Number = value; RaisePropertyChanged(() => Number); }
        }
        public decimal? NumberConfirm
        {
            get { return _entity.NumberConfirm; }
            set
            { _entity.NumberConfirm = value; RaisePropertyChanged(() => NumberConfirm); }
        }
        public int? IdRequisition
        {
            get { return _entity.IdRequisition; }
            set
            { _entity.IdRequisition = value; RaisePropertyChanged(() => IdRequisition); }
        }
        public string Note
        {
            get { return _entity.Note; }
            set
            { _entity.Note = value; RaisePropertyChanged(() => Note); }
        }
        public int? IdRequisitionDepartment
        {
            get { return _entity.IdRequisitionDepartment; }
            set
            { _entity.IdRequisitionDepartment = value; RaisePropertyChanged(() => IdRequisitionDepartment); }
        }
        public string CommentForShip
        {
            get { return _entity.CommentForShip; }
            set
            { _entity.CommentForShip = value; RaisePropertyChanged(() => CommentForShip); }
        }
        
        /// <summary>
        /// `InnerInfo` and `InventoryRecord` are held only on this wrapper, not in `_entity`, and
        /// raise no notification. The caller fills them. `CloseItem` reads `InventoryRecord`.
        /// </summary>
        private PMS_SpareOrderItem_InnerInfo _InnerInfo;
        public PMS_SpareOrderItem_InnerInfo InnerInfo
        {
            get { return _InnerInfo; }
            set { _InnerInfo = value; }
        }
        private PMS_StoreInventoryRecord _InventoryRecord;
        public PMS_StoreInventoryRecord InventoryRecord
        {
            get { return _InventoryRecord; }
            set { _InventoryRecord = value; }
        }
        #endregion

        #region ╫m╦Ё╤╧╣└╦ф
        PMS_RequisitionDepartment _Department;
        public PMS_RequisitionDepartment Department
        {
            get
            {
                // The wrapper is created at most once, and only if the id is set, nothing is
                // cached yet and the reference was already loaded. Reading this never triggers a
                // database load.
                if (IdRequisitionDepartment != null && _Department == null && _entity.pms_RequisitionDepartmentReference.IsLoaded)
                    Department = new PMS_RequisitionDepartment(_entity.pms_RequisitionDepartment);
                return _Department;
            }
            set { _Department = value; RaisePropertyChanged(() => Department); }
        }
        PMS_Requisition _Requisition;
        public PMS_Requisition Requisition
        {
            get
            {
                // Unlike `Department`, this builds a new wrapper on every read while the reference
                // is loaded, replacing any value assigned through the setter.
                if (IdRequisition != null && (_entity.pms_RequisitionReference.IsLoaded))
                    _Requisition = new PMS_Requisition(_entity.pms_Requisition);
                return _Requisition;
            }
            set { _Requisition = value; RaisePropertyChanged(() => Requisition); }
        }
        PMS_SpareLib _SpareLib;
        public PMS_SpareLib SpareLib 
        {
            get 
            {
                // Needs both the ship spare reference and its library reference loaded, which the
                // two-level Include used by the loaders below provides. Otherwise the getter
                // returns whatever was last set, or null.
                if (IdSpare_Ship != null)
                    if (_SpareLib == null && _entity.pms_Spare_ShipReference.IsLoaded)
                        if (_entity.pms_Spare_Ship.pms_SpareLibReference.IsLoaded)
                            _SpareLib = new PMS_SpareLib(_entity.pms_Spare_Ship.pms_SpareLib);
                return _SpareLib;
            }
            set { _SpareLib = value; RaisePropertyChanged(() => SpareLib); }
        }
        PMS_Spare_Ship _Spare_Ship;
        public PMS_Spare_Ship Spare_Ship
        {
            get
            {
                // Like `Requisition`, this rebuilds the wrapper on each read when the reference is
                // loaded, so it does not keep a value assigned through the setter.
                if (IdSpare_Ship != null)
                    if (_entity.pms_Spare_ShipReference.IsLoaded)
                        _Spare_Ship = new PMS_Spare_Ship(_entity.pms_Spare_Ship);
                return _Spare_Ship;
            }
            set { _Spare_Ship = value; RaisePropertyChanged(() => Spare_Ship); }
        }

        #endregion

        #region ChangingEntity
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.SpareOrderItem; }
        }
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new descriptor is built on every read, marking the entity as managed on the
                // ship side with two-way export and import.
                return new ChangingEntitySpecificity(
                    ChangingEntitySpecificity.Manager.Ship,
                    ChangingEntitySpecificity.ExportImportType.TwoWay,
                    true);
            }
        }
        #endregion

        #region ╫ь╣╣║п╩§
        public PMS_SpareOrderItem() : base(EntitySetName) { }
        public PMS_SpareOrderItem(int id) : base(EntitySetName, id) { }
        internal PMS_SpareOrderItem(pms_SpareOrderItem entity) : base(EntitySetName, entity) { }
        /// <summary>
        /// Shares an existing context, so the wrapper can later be saved in that same context.
        /// </summary>
        internal PMS_SpareOrderItem(pms_SpareOrderItem entity, MainContext context)
            : base(EntitySetName, entity, context)
        { }
        protected override void createContextAndEntity(int id)
        {
            // The context is kept in `_context` for the wrapper's lifetime. `Single` throws when
            // no row or more than one row has this id.
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_SpareOrderItems.Single(item => item.Id == id);
        }
        internal override ChangingEntity<pms_SpareOrderItem> GetNewChangingIC_EntityObject()
        {
            // Gives the base class a fresh empty instance of this type.
            return new PMS_SpareOrderItem();
        }

        /// <summary>
        /// The query is deferred, so the passed context must stay open until the caller enumerates
        /// it. The optional Includes add inner info and inventory records to the same query.
        /// </summary>
        internal static IQueryable<pms_SpareOrderItem> loadItemsForRequisitionInContext(int idReq, MainContext context, bool needLoadInnerInfo, bool needloadInventoryInfo)
        {
            // The Include path is joined from the two classes' `EntityName` values, loading each
            // item's ship spare and that spare's library entry.
            ObjectQuery<pms_SpareOrderItem> query = context.pms_SpareOrderItems
                .Include(string.Format("{0}.{1}", PMS_Spare_Ship.EntityName, PMS_SpareLib.EntityName));
            if(needLoadInnerInfo)
                query = query.Include(PMS_SpareOrderItem_InnerInfo.EntitySetName);
            if(needloadInventoryInfo)
                query = query.Include(PMS_StoreInventoryRecord.EntitySetName);
            return query.Where(i => i.IdRequisition == idReq);
        }

        #endregion

        #region ╢флйканд╖╙

        public static PMS_SpareOrderItem GetItemByIdForEdit(int idItem)
        {
            // The context is not disposed here. It goes to the returned wrapper so the item can be
            // edited and saved later.
            MainContext context = MainEntity.CreateCurrentContext();
            pms_SpareOrderItem eitem = context.pms_SpareOrderItems
                .Include(string.Format("{0}.{1}", PMS_Spare_Ship.EntityName, PMS_SpareLib.EntityName))
                .Where(f => f.Id == idItem).Single();
            if (eitem == null)
                return null;
            else
                return new PMS_SpareOrderItem(eitem, context);
        }

        public static List<PMS_SpareOrderItem> GetItemsForRequisition(int idRequisition)
        {
            List<PMS_SpareOrderItem> items = new List<PMS_SpareOrderItem>();
            // No Include is used and the context is disposed before returning, so the navigation
            // getters on these items find their references not loaded.
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                List<pms_SpareOrderItem> eitems = context.pms_SpareOrderItems.Where(f => f.IdRequisition == idRequisition).ToList();
                foreach (var eitem in eitems)
                    items.Add(new PMS_SpareOrderItem(eitem));
            }
            return items;
        }

        internal static List<PMS_SpareOrderItem> GetItemsBySpare_Ship(int idSpareShip)
        {
            List<PMS_SpareOrderItem> items = new List<PMS_SpareOrderItem>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Same pattern as `GetItemsForRequisition`: detached wrappers with no related rows
                // loaded.
                List<pms_SpareOrderItem> eitems = context.pms_SpareOrderItems.Where(f => f.IdSpare_Ship == idSpareShip).ToList();
                foreach (var eitem in eitems)
                    items.Add(new PMS_SpareOrderItem(eitem));
            }
            return items;
        }


        public static bool IsAlreadyExistedItemsForSpareLib(int idSpareLib)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // `Any` through the navigation property is evaluated as one existence query, so no
                // items are materialized.
                return context.pms_SpareOrderItems.Any(item => item.pms_Spare_Ship.IdSpareLib == idSpareLib);
            }
        }

        public static bool IsAlreadyExistedItemsForSpare_Ship(int idSpareShip)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                return context.pms_SpareOrderItems.Any(item => item.IdSpare_Ship == idSpareShip);
            }
        }

        public static void CloseItem(PMS_SpareOrderItem item, PMS_StoreItem storeItem, bool registerReceptionInStore)
        { 
            // Change info is updated before the transaction starts, so it is saved along with the
            // item inside it.
            item.UpdateChangeInfo();
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> usedContexts = new List<UsedContext>();
                // Every context touched is collected in `usedContexts`, so that all can accept
                // changes together and all are released in `finally`.
                try
                {
                    // The reception is only registered when requested and an inventory record is
                    // attached. Otherwise `storeItem` is not used at all.
                    if(registerReceptionInStore && item.InventoryRecord != null)
                    {
                        if(item.InventoryRecord != null)
                        {
                            ChangingEntityManager.SetChangeInfoForNewEntity(item.InventoryRecord);
                            item.InventoryRecord.AddInTransact(ref usedContexts);
                        }

                        // The stored reception runs on its own context using the record's store
                        // item id and number. That context is then added to the list so the same
                        // acceptance and disposal loops cover it.
                        MainContext newContext = MainEntity.CreateCurrentContext();
                        newContext.DoStoreReception(item.InventoryRecord.IdStoreItem, item.InventoryRecord.Number);
                        usedContexts.Add(new UsedContext(newContext, true));

                        DBServices.ChangingEntityManager.UpdateAndSaveChangeInfoInTransact(storeItem, ref usedContexts);
                    }

                    item.SaveInTransact(ref usedContexts);
                    // `Complete` comes before `AcceptAllChanges`, so tracked entities are reset
                    // only after every save succeeded. If any step throws, the scope rolls back
                    // and the contexts keep their pending changes.
                    ts.Complete();
                    foreach (UsedContext usedContext in usedContexts)
                        usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    // Runs on success and failure alike. Each context is disposed only if its
                    // entry asks for it.
                    foreach (UsedContext usedContext in usedContexts)
                        usedContext.DisposeContextOnRequest();
                }
            }
        }

        #endregion
    }
}
