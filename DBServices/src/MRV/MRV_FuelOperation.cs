/*
 * Wraps a fuel operation record (ship, operation type, date and time) in a change-tracking base
 * class and attaches its fuel quantity rows and files. The static Get methods each open a context,
 * filter operations by optional ship and date range, and turn each record and its quantity rows
 * into wrapper objects. AddComplex and SaveComplex run inside one transaction scope. They pass a
 * shared listUsedContext through the *InTransact methods, complete the transaction, accept changes
 * on every collected context and dispose the contexts in finally. Deleting an operation removes
 * its files and quantity rows before the operation record itself.
 */
using DBServices.EDM;
using DBServices.Services;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;

namespace DBServices.MRV
{
    // Журнал операций
    public class MRV_FuelOperation : ChangingEntity<EDM.mrv_FuelOperation>
    {
        internal static string EntitySetName { get { return "mrv_FuelOperations"; } }
        internal static string EntityName { get { return "mrv_FuelOperation"; } }

        // свойство
        public int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }

        // свойство
        public MRVOperationType OperationType
        {
            // The stored int is cast straight to the enum without a range check, so an unknown
            // stored number comes back as an unnamed enum value.
            get { return (MRVOperationType)_entity.OperationType; }
            set
            {
                // The enum is written back as its int value, so the stored column and the enum
                // numbering must stay in step.
                _entity.OperationType = (int)value;
                RaisePropertyChanged(() => OperationType);
            }
        }

        // свойство
        public DateTime DateTime
        {
            get { return _entity.DateTime; }
            set
            {
                _entity.DateTime = value;
                RaisePropertyChanged(() => DateTime);
            }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.mrv_FuelOperation; } }

        /// <summary>
        /// Filled by the Get methods from the record's quantity rows and null otherwise.
        /// DeleteInTransact queries the database when it is null, and SaveComplex prunes and saves
        /// it.
        /// </summary>
        public List<MRV_FuelOperationQuantity> FuelQuantityList { get; set; }

        /// <summary>
        /// Filled only by GetByIdWithFilesAndQuantityList (for non-Remain operations) or LoadFiles.
        /// SaveInTransact prepares every item in it before saving.
        /// </summary>
        public List<MRV_FuelOperationFileInfo> Files { get; set; }

        public override ChangingEntitySpecificity Specificity
        {
            // A new specificity object is built on every read of this property.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }

        /// <summary>
        /// Only GetAllForShipByPeriod sets this, from a count done in the query. Other loaders
        /// leave it at 0, and LoadFiles does not update it.
        /// </summary>
        public int FilesCount { get; private set; }

        public MRV_FuelOperation() { }

        public MRV_FuelOperation(int id) : base(id) { }

        internal MRV_FuelOperation(mrv_FuelOperation entity) :
            base(entity)
        { }

        /// <summary>
        /// Used by GetByIdWithFilesAndQuantityList when useForEdit is true, so the wrapper gets the
        /// same context that loaded the record.
        /// </summary>
        internal MRV_FuelOperation(mrv_FuelOperation entity, MainContext context) :
            base(entity, context)
        { }

        /// <summary>
        /// Single throws when no record, or more than one record, has this id.
        /// </summary>
        protected override void loadEntityById(int id) { _entity = _context.mrv_FuelOperations.Single(item => item.Id == id); }

        internal override ChangingEntity<mrv_FuelOperation> GetNewChangingIC_EntityObject() { return new MRV_FuelOperation(); }

        /// <summary>
        /// File data is prepared before the base save, so the files are ready when the operation is
        /// written. The base result is returned, and SaveComplex ORs it into its "view needs
        /// update" flag.
        /// </summary>
        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            if (Files != null)
            {
                foreach (var item in Files)
                {
                    item.PrepareFileDataBeforSaving(true);
                }
            }
            return base.SaveInTransact(ref listUsedContext);
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Отдельно удаляем файлы операции
            var operationFiles = MRV_FuelOperationFileInfo.GetFilesForOperation(Id);
            foreach (var item in operationFiles)
                item.DeleteWithImitatorInTransact(ref listUsedContext);

            // The in-memory quantity list is used when present. It falls back to a query only when
            // the list was never loaded, so an empty loaded list deletes nothing.
            var quantityList = FuelQuantityList != null ? FuelQuantityList : MRV_FuelOperationQuantity.GetAllForOperation(Id);
            foreach (var item in quantityList)
            {
                item.DeleteWithImitatorInTransact(ref listUsedContext);
            }

            // Child files and quantity rows are deleted first, then the operation record itself.
            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// A null list is skipped. For each row, a removal command tied to this operation's IdShip
        /// is registered before CheckForDelete(null) is called on the row.
        /// </summary>
        internal void CheckForDeleteOperationQuantityListInTransact(List<MRV_FuelOperationQuantity> fuelOperationQuantityListForDeleting, ref List<UsedContext> listUsedContext)
        {
            if (fuelOperationQuantityListForDeleting != null)
            {
                foreach (var item in fuelOperationQuantityListForDeleting)
                {
                    RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(item, false, IdShip, ref listUsedContext);
                    item.CheckForDelete(null);
                }
            }
        }

        // 59785: [14.09][MRV] Ошибка при сохранении топливной операции с файлом
        internal void CheckForDeleteOperationFileListInTransact(List<MRV_FuelOperationFileInfo> fileListForDeleting, ref List<UsedContext> listUsedContext)
        {
            if (fileListForDeleting != null)
            {
                foreach (var item in fileListForDeleting)
                {
                    RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(item, false, IdShip, ref listUsedContext);
                    item.CheckForDelete(null);
                }
            }
        }

        /// <summary>
        /// Each row's foreign key is set to this operation's Id before it is added. Both callers
        /// therefore run this after AddInTransact or SaveInTransact on the operation.
        /// </summary>
        internal void AddFuelOperationQuantityListInTransact(List<MRV_FuelOperationQuantity> fuelOperationQuantityList, ref List<UsedContext> listUsedContext)
        {
            if (fuelOperationQuantityList == null)
                return;

            foreach (var item in fuelOperationQuantityList)
            {
                item.IdFuelOperation = Id;
                item.AddInTransact(ref listUsedContext);
            }
        }

        // 59785: [14.09][MRV] Ошибка при сохранении топливной операции с файлом
        internal void AddFileListInTransact(List<MRV_FuelOperationFileInfo> fileList, ref List<UsedContext> listUsedContext)
        {
            if (fileList != null)
            {
                foreach (var item in fileList)
                {
                    item.IdOwner = Id;
                    item.AddInTransact(ref listUsedContext);
                }
            }
        }

        #region Методы Get

        public static List<MRV_FuelOperation> GetAllForShipByPeriod(int? idShip, DateTime dateFrom, DateTime dateTo)
        {
            // dateTo is turned into an exclusive bound one day later, so the whole last day is
            // included. For example, with dateFrom at day 1 00:00 and dateTo at day 5 00:00, the
            // bound is day 6 00:00, and a record at day 5 18:00 is returned. If dateTo carries a
            // time of day, the bound is that time on the next day.
            DateTime dateToResult = dateTo.AddDays(1);

            List<MRV_FuelOperation> list = new List<MRV_FuelOperation>();

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var query = context.mrv_FuelOperations as IQueryable<mrv_FuelOperation>;

                // A null idShip leaves the ship filter off, so operations of all ships in the
                // period are returned.
                if (idShip.HasValue)
                    query = query.Where(item => item.IdShip == idShip);

                query = query.Where(item => item.DateTime >= dateFrom && item.DateTime < dateToResult);

                // One projection loads each record with its quantity rows and a file count,
                // without loading file rows.
                var entities = query
                    .Select(i => new
                    {
                        entity = i,
                        fuelQuantityList = i.mrv_FuelOperationQuantitys.ToList(),
                        fileCount = i.mrv_FuelOperation_Files.Count()
                    }).ToList();

                foreach (var item in entities)
                {
                    MRV_FuelOperation operation = new MRV_FuelOperation(item.entity);
                    if (item.fuelQuantityList != null)
                        operation.FuelQuantityList = ListConverter.Convert<MRV_FuelOperationQuantity, mrv_FuelOperationQuantity, MainContext>(item.fuelQuantityList);
                    operation.FilesCount = item.fileCount;
                    list.Add(operation);
                }
            }
            return list;
        }


        // 98533: Задвоение версий квартального отчета
        // Для загрузки операций конкретного типа
        public static List<MRV_FuelOperation> GetForShipByPeriod(int? idShip, DateTime dateFrom, DateTime dateTo, MRVOperationType operationType)
        {
            List<MRV_FuelOperation> list = new List<MRV_FuelOperation>();

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var query = context.mrv_FuelOperations as IQueryable<mrv_FuelOperation>;

                if (idShip.HasValue)
                    query = query.Where(item => item.IdShip == idShip);

                query = query.Where(item => item.OperationType == (int)operationType && item.DateTime >= dateFrom && item.DateTime < dateTo);

                var entities = query
                    .Select(i => new
                    {
                        entity = i,
                        fuelQuantityList = i.mrv_FuelOperationQuantitys.ToList()
                    })
                    .OrderBy(i => i.entity.DateTime)
                    .ToList();

                foreach (var item in entities)
                {
                    MRV_FuelOperation operation = new MRV_FuelOperation(item.entity);
                    if (item.fuelQuantityList != null)
                        operation.FuelQuantityList = ListConverter.Convert<MRV_FuelOperationQuantity, mrv_FuelOperationQuantity, MainContext>(item.fuelQuantityList);
                    list.Add(operation);
                }
            }
            return list;
        }

        // Получить операцию, в которой был внесен остаток ТМТ (по причине перехода в другой квартал, в течении квартала это делать невозможно)
        public static MRV_FuelOperation GetFirstRemainFuelOperationInPeriod(int? idShip, DateTime dateFrom, DateTime dateTo, bool orderByAsc)
        {
            // Same inclusive end-of-day bound as GetAllForShipByPeriod: the search covers dateFrom
            // up to the start of the day after dateTo.
            DateTime dateToResult = dateTo.AddDays(1);

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var query = context.mrv_FuelOperations as IQueryable<mrv_FuelOperation>;

                if (idShip.HasValue)
                    query = query.Where(item => item.IdShip == idShip);

                // Only Remain operations are considered here.
                query = query.Where(item => item.OperationType == (int)MRVOperationType.Remain && item.DateTime >= dateFrom && item.DateTime < dateToResult);

                // orderByAsc picks whether the earliest or the latest Remain operation in the
                // period is returned.
                if (orderByAsc)
                    query = query.OrderBy(item => item.DateTime);
                else
                    query = query.OrderByDescending(item => item.DateTime);

                var result = query
                    .Select(i => new
                    {
                        entity = i,
                        fuelQuantityList = i.mrv_FuelOperationQuantitys.ToList(),
                        fileCount = i.mrv_FuelOperation_Files.Count()
                    }).FirstOrDefault();

                if (result != null)
                {
                    MRV_FuelOperation resultEntity = new MRV_FuelOperation(result.entity);
                    if (result.fuelQuantityList != null)
                        resultEntity.FuelQuantityList = ListConverter.Convert<MRV_FuelOperationQuantity, mrv_FuelOperationQuantity, MainContext>(result.fuelQuantityList);
                    return resultEntity;
                }
            }
            return null;
        }

        public static MRV_FuelOperation GetByIdWithFilesAndQuantityList(int id, bool useForEdit)
        {
            // The context is not wrapped in a using block. With useForEdit, the same context is
            // passed to the wrapper and to the converted quantity rows and files.
            MainContext context = MainContext.CreateCurrentContext();

            mrv_FuelOperation entity =
                context.mrv_FuelOperations.Include(i => i.mrv_FuelOperationQuantitys).Where(i => i.Id == id).SingleOrDefault();
            if (entity == null)
                return null;

            MRV_FuelOperation resultEntity = useForEdit ? new MRV_FuelOperation(entity, context) : new MRV_FuelOperation(entity);
            if (entity.mrv_FuelOperationQuantitys != null)
                resultEntity.FuelQuantityList = ListConverter.Convert<MRV_FuelOperationQuantity, mrv_FuelOperationQuantity, MainContext>(entity.mrv_FuelOperationQuantitys, context);
            // Remain operations never get files loaded, so their Files stays null.
            if(resultEntity.OperationType != MRVOperationType.Remain)
                {
                // Файлы для операции, кроме Remain
                var fileInfos = context.mrv_FuelOperation_Files.Where(i=>i.IdFuelOperation == id).Select(i=>i.pms_FileInfo).ToList();
                resultEntity.Files = ListConverter.ConvertFiles<MRV_FuelOperationFileInfo, mrv_FuelOperation_File>(fileInfos, context);
            }
            return resultEntity;
        }

        // для Версии 14
        // Загрузить при необходимости список файлов 
        public bool LoadFiles()
        {
            // A new list replaces Files on every call, so files loaded earlier are dropped. The
            // method always returns true, and FilesCount is not changed.
            List<MRV_FuelOperationFileInfo> files = new List<MRV_FuelOperationFileInfo>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var fileInfos = context.mrv_FuelOperation_Files.Where(f => f.IdFuelOperation == Id).Select(f => f.pms_FileInfo).ToList();

                foreach (var item in fileInfos)
                {
                    MRV_FuelOperationFileInfo fileObject = new MRV_FuelOperationFileInfo(item);
                    files.Add(fileObject);
                }
                Files = files;
            }
            return true;
        }
        #endregion

        #region Запись, удаление
        /// <summary>
        /// All three steps share listUsedContext inside one transaction scope. If any step throws,
        /// Complete is never reached, and disposing the scope leaves the transaction uncommitted.
        /// </summary>
        public virtual void AddComplex(List<MRV_FuelOperationQuantity> fuelOperationQuantityList, List<MRV_FuelOperationFileInfo> fileList)
        {
            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    AddInTransact(ref listUsedContext);
                    AddFuelOperationQuantityListInTransact(fuelOperationQuantityList, ref listUsedContext);
                    AddFileListInTransact(fileList, ref listUsedContext);

                    // Complete runs before AcceptAllChanges, so tracked changes are accepted in
                    // each context only after every step has succeeded.
                    transaction.Complete();

                    foreach (UsedContext item in listUsedContext)
                        ((IObjectContextAdapter)item.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // The contexts are released in finally, on both success and failure.
                    foreach (UsedContext item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
        }

        public virtual bool SaveComplex(
            List<MRV_FuelOperationQuantity> fuelOperationQuantityListForAdding,
            List<MRV_FuelOperationQuantity> fuelOperationQuantityListForDeleting,
            List<MRV_FuelOperationFileInfo> fileListForAdding,
            List<MRV_FuelOperationFileInfo> filesForDeleting            )
        {
            // Rows queued for deletion are removed by Id from the in-memory lists, so
            // SaveInTransact does not write them back. For example, with quantity ids {1, 2, 3}
            // and {2} queued for deletion, only rows 1 and 3 get UpdateChangeInfo and are saved.
            if (FuelQuantityList != null)
            {
                // Удаляем из списка на добавление
                if (fuelOperationQuantityListForDeleting != null)
                    FuelQuantityList.RemoveAll(f => fuelOperationQuantityListForDeleting.Select(i => i.Id).Contains(f.Id));

                foreach (var item in FuelQuantityList)
                    item.UpdateChangeInfo();
            }
            // Файлы
            if (Files != null)
            {
                if (filesForDeleting != null)
                    Files.RemoveAll(f => filesForDeleting.Select(i => i.Id).Contains(f.Id));

                foreach (var item in Files)
                    item.UpdateChangeInfo();
            }

            // Change info is updated on the operation itself after its children, before the
            // transaction starts.
            UpdateChangeInfo();

            bool needUpdateViewInMainContext = false;

            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Removal commands and delete checks for queued rows and files come before the
                    // save and the new additions, all in the same transaction.
                    CheckForDeleteOperationQuantityListInTransact(fuelOperationQuantityListForDeleting, ref listUsedContext);
                    CheckForDeleteOperationFileListInTransact(filesForDeleting, ref listUsedContext);

                    // The flag gathers the results with OR. For example, if the base save returns
                    // false, no quantities are added and one file is added, the method returns
                    // true.
                    needUpdateViewInMainContext |= SaveInTransact(ref listUsedContext);
                    AddFuelOperationQuantityListInTransact(fuelOperationQuantityListForAdding, ref listUsedContext);
                    AddFileListInTransact(fileListForAdding, ref listUsedContext);

                    if (fuelOperationQuantityListForAdding != null)
                        needUpdateViewInMainContext |= fuelOperationQuantityListForAdding.Count > 0;
                    if (fileListForAdding != null)
                        needUpdateViewInMainContext |= fileListForAdding.Count > 0;

                    // Each collected context accepts its changes only after the transaction is
                    // marked complete.
                    transaction.Complete();

                    foreach (UsedContext item in listUsedContext)
                        ((IObjectContextAdapter)item.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext item in listUsedContext)
                        item.DisposeContextOnRequest();
                }
            }
                return needUpdateViewInMainContext;
        }

        /// <summary>
        /// The delete and the company removal command run on an imitator copy made with
        /// CreateSelfImitator(false), not directly on this instance.
        /// </summary>
        public void DeleteWithImitatorAndCreateRemoveCommandForCompany()
        {
            MRV_FuelOperation oper = this.CreateSelfImitator(false) as MRV_FuelOperation;
            oper.DeleteAndCreateRemoveCommandForCompany();
        }
        #endregion
    }
}
