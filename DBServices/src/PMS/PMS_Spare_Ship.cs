/*
 * PMS_Spare_Ship wraps one pms_Spare_Ship row that ties a library spare (IdSpareLib) to a ship
 * (IdShip). Its proxy setters write through to the row and raise change notifications, and Spare
 * is built lazily from the loaded library reference. The object, job and file lists are plain
 * holders that are filled for export. Deletion starts in RemoveCommandExecuteInTransact: it
 * removes dependent links, the store item and order items, then the record with its files, and
 * last the library spare. Every transactional method takes the same listUsedContext by ref so the
 * contexts it uses are collected for the caller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Objects;
using System.Transactions;
using System.ComponentModel;
using DBServices.EDM;

using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public partial class PMS_Spare_Ship : PMS_ChangingEntity<pms_Spare_Ship>
        , PMS_IIsOwnedByShip, PMS_ICanExportToCompany, PMS_ICanExportToShip

    {
        #region Имя EDM - сущности

        /// <summary>
        /// Passed to every base constructor below as the entity set this wrapper belongs to.
        /// </summary>
        internal static string EntitySetName
        {
            get { return "pms_Spare_Ships"; }
        }

        internal static string EntityName
        {
            get { return "pms_Spare_Ship"; }
        }

        #endregion

        #region Публичные Прокси - свойства

        /// <summary>
        /// Reads and writes go straight to the wrapped row, and each assignment raises a change
        /// notification.
        /// </summary>
        public int IdSpareLib
        {
            get { return _entity.IdSpareLib; }
            set
            {
                _entity.IdSpareLib = value;
                RaisePropertyChanged(() => IdSpareLib);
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

        #endregion

        #region Доменные свойства сущности

        /// <summary>
        /// Cache for the library spare wrapper; it stays null until Spare is read with the
        /// reference loaded, or until a value is assigned.
        /// </summary>
        PMS_SpareLib _Spare;
        /// <summary>
        /// Спецификация детали(узла) порождающего экземпляр
        /// </summary>
        public PMS_SpareLib Spare
        {
            get
            {
                // A wrapper is built only when the EDM reference is already loaded, so an unloaded
                // reference makes the getter return null rather than query the database.
                if (_Spare == null &&
                    _entity.pms_SpareLibReference.IsLoaded)
                    _Spare = new PMS_SpareLib(_entity.pms_SpareLib);
                return _Spare;
            }
            set
            {
                _Spare = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Spare"));
            }
        }
        
        #endregion

        #region Переопределенные свойства базового класса

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Spare_Ship; }
        }
        #endregion

        #region Свойства экспортируемые при создании файла для Судна и Компании

        /// <summary>
        /// These export lists are never loaded by their getters: they stay null until something
        /// assigns them, for example LoadingFiles or CreateSpareForShipFromSpareLib for Files.
        /// </summary>
        List<PMS_Object_Spare> _ObjectSpareList;
        public List<PMS_Object_Spare> ObjectSpareList
        {
            get { return _ObjectSpareList; }
            set { _ObjectSpareList = value; }
        }

        List<PMS_Job_Spare> _JobSpareList;
        public List<PMS_Job_Spare> JobSpareList
        {
            get { return _JobSpareList; }
            set { _JobSpareList = value; }
        }

        List<PMS_Spare_File> _Files;
        public List<PMS_Spare_File> Files
        {
            get { return _Files; }
            set { _Files = value; }
        }

        #endregion

        #region Конструкторы

        public PMS_Spare_Ship()
            : base(EntitySetName)
        {
            // Replaces the row that the generic base constructors created by reflection with a
            // fresh pms_Spare_Ship.
            _entity = new pms_Spare_Ship();
        }

        public PMS_Spare_Ship(int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_Spare_Ship(pms_Spare_Ship entity)
		    : base(EntitySetName, entity)
        {
        }

        internal PMS_Spare_Ship(pms_Spare_Ship entity, EDM.MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        #endregion

        #region Конструктор копирования

        /// <summary>
        /// Копирует отдельную запись. Ссылки на каталоги не копируются
        /// </summary>
        /// <param name="copyFromObj"></param>
        internal PMS_Spare_Ship(PMS_Spare_Ship copyFromObj) :
            this()
        {
            // Only IdSpareLib is copied; IdShip, Id and the export lists of the source are left at
            // their defaults.
            IdSpareLib = copyFromObj.IdSpareLib;
        }

        #endregion

        #region Переопределенные методы базового класса

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // First throws if no row has this id; ChangeInfo is included so the change record is
            // available without a further query.
            _entity = _context.pms_Spare_Ships 
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.Id == id)
                .First();
        }

        public override T SelfConstructor<T>()
        {
            // The as cast yields null when T is not compatible with PMS_Spare_Ship.
            return new PMS_Spare_Ship() as T;
        }

        internal void AddWithContentInTransact(ref List<UsedContext> listUsedContext)
        {
            // The spare is added before its files, and each file's owner id is taken from this
            // record's Id at that point.
            AddInTransact(ref listUsedContext);

            if (Files != null)
            {
                foreach (PMS_Spare_File spFile in Files)
                {
                    spFile.IdFileOwner = Id;
                    spFile.AddWithExistedFileFromLibInTransact(ref listUsedContext);
                }
            }
        }

        internal virtual void DeleteInTransactWithSpareLib(ref List<UsedContext> listUsedContext)
        {
            // The record and its library spare are put into this wrapper's context so both remove
            // commands and the single SaveChanges run in one context.
            EDM.MainContext context = _context;
            // If the library spare was never loaded, it is rebuilt from IdSpareLib.
            if (Spare == null) Spare = new PMS_SpareLib(IdSpareLib);
            Spare.AttachEntityToNewContext(context);
            
            CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            Spare.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);

            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            // The context is handed back to the caller through the shared list, flagged true.
            listUsedContext.Add(new UsedContext(context, true));
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // LoadingFiles guarantees Files is non-null before the Cast, and the files are deleted
            // before the base deletion of the record.
            LoadingFiles();
            PMS_Entity_File.DeleteFileListInTransact(Files.Cast<PMS_Entity_File>().ToList(), ref listUsedContext, false);


            base.DeleteInTransact(ref listUsedContext);
        }

        public override void RemoveCommandExecuteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Link rows to objects and jobs are deleted first, then the store item and order
            // items, so nothing refers to this record when it is deleted.
            List<PMS_Object_Spare> list_object_spare = PMS_Object_Spare.GetAllForSpare(this);
            ChangingEntityManager<PMS_Object_Spare>.DeleteEntityListInTransact(list_object_spare, ref listUsedContext);

            List<PMS_Job_Spare> list_job_spare = PMS_Job_Spare.GetAllForSpare(this);
            ChangingEntityManager<PMS_Job_Spare>.DeleteEntityListInTransact(list_job_spare, ref listUsedContext);

            PMS_StoreItem storeItem = PMS_StoreItem.GetBySpareShipId(Id);
            if (storeItem != null)
                storeItem.DeleteInTransact(ref listUsedContext);

            List<Requisition.PMS_SpareOrderItem> orderItemList = Requisition.PMS_SpareOrderItem.GetItemsBySpare_Ship(Id);
            foreach (Requisition.PMS_SpareOrderItem orderItem in orderItemList)
                orderItem.DeleteWithImitatorInTransact(ref listUsedContext);

            // A fresh library spare is loaded by id whatever Spare held, and it is deleted only
            // after this record.
            Spare = new PMS_SpareLib(IdSpareLib);
            DeleteInTransact(ref listUsedContext);
            Spare.DeleteWithRelatedEntitiesInTransact(ref listUsedContext);


        }

        #endregion


    }
}
