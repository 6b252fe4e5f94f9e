using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;

using BaseLib;
using DBServices;
using DBServices.EDM;
using DBServices.UsualEntity;
using Microsoft.Win32;
using System.Transactions;

namespace DBServices.PMS 
{
    /// <summary>
    /// Сущность - типовой файл ссылающийся на библиотечный файл из Библиотеки файлов
    /// </summary>
    public abstract class PMS_TEntity_File : PMS_TEntity, PMS_IRefFile
    {
        /// <summary>
        /// Id библиотечного файла
        /// </summary>
        public abstract int IdFileLib { get; set; }

        /// <summary>
        /// Id сущности к которой этот файл принадлежит.
        /// </summary>
        /// <remarks>
        /// Типовой файл всегда юзается какой-нибудь типовой сущностью. Эта переменная содержит ID-шник этой сущности.
        /// </remarks>
        /// 
        public abstract int IdFileOwner { get; set; }

        /// <summary>
        /// Сущность - библиотечный файл.
        /// </summary>
        public abstract PMS_FileLibInfo File { get; set; }

        /// <summary>
        /// Возвращает true, если на данный типовой есть ссылки с других типовых файлов
        /// </summary>
        /// <returns></returns>
        public abstract bool IsExistRefFilesUsedThisTRefFile();

        /// <summary>
        /// Возвращает список типовых файлов использующих этот типовой файл
        /// </summary>
        /// <param name="inCommonContext"> Флаг. Если true, то возвращает файлы, у которых общий контекст</param>
        /// <returns></returns>
        public abstract List<PMS_Entity_File> GetRefFilesUsedThisTRefFile(bool inCommonContext);

        #region PMS_IRefFile members

        private PMS_ChangingEntity _Owner;
        public PMS_ChangingEntity Owner { 
            get {return _Owner;}
            set {_Owner = value;}
        }

        #endregion 
        /// 
        /// Constructors 
        /// 
        protected PMS_TEntity_File(string EntitySetName) : base(EntitySetName) { }
        protected PMS_TEntity_File(string EntitySetName, int id) : base(EntitySetName, id) { }
        protected PMS_TEntity_File(string EntitySetName, System.Data.Objects.DataClasses.EntityObject entity) : base(EntitySetName, entity) { }
        protected PMS_TEntity_File(string EntitySetName, System.Data.Objects.DataClasses.EntityObject entity, MainContext listContext) : base(EntitySetName, entity, listContext) { }

        /// 
        /// Methods 
        /// 
        #region IRefFile, implements properties

        public void SetChangeInfo(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            // The callback receives this record, so it can set change info on it.
            setChangeInfoMethod(this);
        }
        #endregion

        #region IRefFile, implements methods for Add couple types file

        /// <summary>
        /// Обрабатывает информацию о файле перед вставкой в БД. Заполняет IdFileLib
        /// </summary>
        /// <param name="setChangeInfoMethod"></param>
        public void ComplateFileInfoBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            // File must already be set. Only its Id is copied, and setChangeInfoMethod is not used
            // here.
            IdFileLib = this.File.Id;
        }

        /// <summary>
        /// Обрабатывает информацию о файле перед вставкой в БД (в том числе РИ устройств).
        /// Заполняет IdFileLib, добавляет действия с РИ в массив goingToAdd
        /// </summary>
        /// <param name="setChangeInfoMethod"></param>
        /// <param name="goingToAdd"></param>
        public void ComplateFileInfoBeforAdding(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_FileInfo_Ship> goingToAdd)
        {
            // goingToAdd is not changed here. Only IdFileLib is filled.
            ComplateFileInfoBeforAdding(setChangeInfoMethod);
        }

        /// <summary>
        /// Добавление в БД связанного типового файла с библиотечным (вместе с библиотечным) 
        /// </summary>
        private void AddFileInTransact(ref List<UsedContext> listUsedContext)
        {
            File.AddInTransact(ref listUsedContext);
            // The Id is read after the library file has been added, so it holds the value assigned
            // by that insert.
            IdFileLib = File.Id;
        }

        /// <summary>
        /// Добавление в БД связи типового файла с библиотечным (вместе с файлом)
        /// </summary>
        private void AddWithFileInTransact(ref List<UsedContext> listUsedContext)
        {
            AddFileInTransact(ref listUsedContext);
            // The library file is added before the link, because the link's IdFileLib is taken
            // from it.
            AddInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Добавление в БД связи типового файла с библиотечным (библиотечный - уже в БД)
        /// </summary>
        private void AddWithExistedFileFromLibInTransact(ref List<UsedContext> listUsedContext)
        {
            AddInTransact(ref listUsedContext);
        }
        #endregion

        #region DeleteInTransact - Delete с удалением библиотечного файла - должно быть перегружено

        /// <summary>
        /// Удаляет в транзакции типовой файл.
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Referencing files are loaded in a common context (true), so they can be unlinked in
            // one batch before this record is removed.
            List<PMS_Entity_File> refFiles = GetRefFilesUsedThisTRefFile(true); //файлы с других таблиц, которые ссылаются на этот типовой

            #region необходимо сначала сбросить ссылки на типовые файлы с других таблиц, которые ссылаются на этот типовой
            //т.е. если например удаляем чертеж изделия, то сначала надо отвязать корабеля, который ссылается на этот чертеж
            if (refFiles != null && refFiles.Count > 0)
                PMS_Entity_File.DeleteFileListInTransact(refFiles, ref listUsedContext, false);
            #endregion

            #region следуем схеме когда можно удалять файл (Into_SWORD документ), но возможно надо удалить и РИ корабля
                // Both states are captured before the base delete runs, because that delete may
                // change this record's State. The ship record below is removed only when this file
                // and its library file were both NormalOnlyEdit or Waiting beforehand.
                bool AddOper = (this.State == DBServices.UsualEntity.EntityState.NormalOnlyEdit || this.State == DBServices.UsualEntity.EntityState.Waiting) && (this.File.State == DBServices.UsualEntity.EntityState.NormalOnlyEdit || this.File.State == DBServices.UsualEntity.EntityState.Waiting);

                base.DeleteInTransact(ref listUsedContext); //удаление типового файла

                // Only refFiles[0] is consulted for IdShipFileInfo. The ship file record is looked
                // up through the first referencing file alone.
                if (AddOper && refFiles.Count > 0)
                {//РИ корабля удаляются только если это файл Into_Sword.
                    //refFiles[0] это PMS_Spare_File - в нем IdShipFileInfo имеет ссылку на ри-корабля.
                    //В случае если мы удаляем корабель, то ссылки РИ корабля убираются раньше каскадным удалением в PMS_Spare_File (см. DeleteInCurrentTransact)                        
                    PMS_FileInfo_Ship shipFile = PMS_FileInfo_Ship.LoadById(refFiles[0].IdShipFileInfo, true, true);
                    if (shipFile != null)
                    {
                        //Поскольку refFiles[0]._currentContext.pms_FileInfo_Ship равно null, то причинно-следственная связь файлов с РИ корабля удаляется  
                        //Описанный алгоритм работает только при имитации старого конекста refFiles[0]._currentContext
                        shipFile.AttachEntityToNewContext(null);
                        shipFile.DeleteInTransactWithFile(ref listUsedContext);
                    }
                }
            #endregion            
        }
        #endregion

        #region Static methods for working with objects of PMS_TEntity_File

        internal static PMS_TEntity_File ReloadFile(PMS_TEntity_File fileSource)
        {
            PMS_TEntity_File result = null;
            // The matching subtype is rebuilt by Id, which loads a fresh copy from the database.
            if (fileSource is PMS_TObject_File) result = new PMS_TObject_File(fileSource.Id);
            if (fileSource is PMS_TJob_File) result = new PMS_TJob_File(fileSource.Id);
            if (fileSource is PMS_SpareLib_File) result = new PMS_SpareLib_File(fileSource.Id);

            // The reloaded library file is put on the same context as the reloaded entity, so both
            // are saved together.
            if (result != null) result.File._context = result._context;
            // This returns null for any subtype not listed above.
            return result;
        }

        /// <summary>
        /// Создает и добавляет в БД сущности типовых файлов, использующих этот типовой (TRefFile -Ref-file о типовом файле)
        /// </summary>
        internal void CreateAndAddRefFilesUsedTRefFileInTransact(PMS_ChangingEntity tOwner, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, ref List<UsedContext> listUsedContext)
        {
            List<PMS_ChangingEntity> owners = PMS_RefFileManager.GetOwnersUsedTOwner(tOwner);
            foreach (PMS_ChangingEntity o in owners)
            {
                PMS_Entity_File.CreateAndAddRefFileForOwnerByTRefFileInTransact(this, o, setChangeInfoMethod, ref listUsedContext);
            }
        }        
        #endregion

        #region PMS - 02/10/12 - Manipulations for image with typical file

        public void AddWithFileWithCatalogRefs(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    AddWithFileInTransact(ref listUsedContext);
                    // The library file and this link must already be added, so that the per-owner
                    // reference files created here can point at them.
                    CreateAndAddRefFilesUsedTRefFileInTransact(Owner, setChangeInfoMethod, ref listUsedContext);

                    // Complete comes before AcceptAllChanges. If anything above throws, no context
                    // accepts its changes, and the transaction is rolled back when the scope is
                    // disposed.
                    ts.Complete();
                    // Each context saved inside the transaction accepts its changes only here,
                    // after the transaction is marked complete.
                    foreach (UsedContext usedContext in listUsedContext) usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    // This runs on success and on failure. Each context is disposed only if it was
                    // registered with a dispose request.
                    foreach (UsedContext usedContext in listUsedContext) usedContext.DisposeContextOnRequest();
                }
            }
        }

        public void AddWithExistedFileFromLibWithCatalogRefs(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForFile, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // The existing library file is accepted first, if it needs it, so the link
                    // added next refers to an accepted library record.
                    File.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfoForFile, null);
                    AddWithExistedFileFromLibInTransact(ref listUsedContext);
                    CreateAndAddRefFilesUsedTRefFileInTransact(Owner, setChangeInfoMethod, ref listUsedContext);

                    ts.Complete();
                    foreach (UsedContext usedContext in listUsedContext) usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext) usedContext.DisposeContextOnRequest();
                }
            }
        }
        
        public void DeleteWithRefFile(List<PMS_Entity_File> refFiles)
        {
            // The entity is reattached to a new context before the transaction starts, so the
            // deletes below run against freshly tracked state.
            AttachEntityToNewContext(null);

            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // The given referencing files are deleted before this template file. The
                    // reverse order would remove a row that they still reference.
                    PMS_Entity_File.DeleteFileListInTransact(refFiles, ref listUsedContext, false);
                    DeleteInTransact(ref listUsedContext);

                    ts.Complete();
                    foreach (UsedContext usedContext in listUsedContext) usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext) usedContext.DisposeContextOnRequest();
                }
            }
            
        }

        #region Методы для удаления файлов (в том числе на тот кейс когда типовой файл юзается типовой сущностью)

        /// <summary>
        /// Удаляет в транзакции файлы из списка refFilesForDeleting.
        /// </summary>
        internal static void DeleteFileListInTransact(List<PMS_TEntity_File> refFilesForDeleting, ref List<UsedContext> listUsedContext)
        {
            // An empty list is a no-op. No context is created or registered in listUsedContext.
            if (refFilesForDeleting.Count == 0) return;

            //Создание и подготовка контекста
            MainContext context = refFilesForDeleting[0]._currentContext;
            // All deletions share the first item's context, or a newly created one if that is
            // null. They are saved together in one SaveChanges call.
            if (context == null) context = MainEntity.CreateCurrentContext();

            foreach (PMS_TEntity_File RefFile in refFilesForDeleting)
            {
                RefFile.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            }
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            // The context is registered with the dispose flag set, so the caller accepts and
            // disposes it after the transaction.
            listUsedContext.Add(new UsedContext(context, true));
        }
        #endregion

        #region Методы для освобождения типового файла от ссылок типовых файлов с других таблиц

        /// <summary>
        /// Отвязывает файлы в refFiles от типового файла в транзакции 
        /// </summary>
        internal void FreeRefFilesFromTemplInTransact(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            //Файлы с других таблиц, которые ссылаются на этот типовой
            List<PMS_Entity_File> refFiles = GetRefFilesUsedThisTRefFile(true);
            PMS_Entity_File.FreeRefFilesFromTemplInTransact(refFiles, updateChangeInfoForEntity, ref listUsedContext);
        }

        /// <summary>
        /// Отвязывает файлы с других таблиц, которые ссылаются на этот типовой, удаляя при этом для них (для тех сущностей, которые не ссылаются на библиотечные файлы) РИ и библиотечные файлы
        /// Поскольку мы не имеем возможность задавать список объетов для MergeDistinctCommand, то отрабатываем этот случай в рамках Save()(делая до этого AttachEntityToNewContext(null)).
        /// Необходимо для адекватной работы операции Edit типового файла
        /// </summary>
        /// <param name="updateChangeInfoForEntity"></param>
        public void DeleteAndReleaseRefFilesFromTempl(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity)
        {
            // This matches the remark above: the entity is reattached to a new context, and the
            // release of references is handled inside this save sequence.
            AttachEntityToNewContext(null);

            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Referencing files are released before the delete. Once freed,
                    // DeleteInTransact finds none of them left pointing at this record.
                    FreeRefFilesFromTemplInTransact(updateChangeInfoForEntity, ref listUsedContext);
                    DeleteInTransact(ref listUsedContext);
                    ts.Complete();
                    foreach (UsedContext usedContext in listUsedContext) usedContext.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext usedContext in listUsedContext) usedContext.DisposeContextOnRequest();
                }
            }
        }
        #endregion
        #endregion

        #region PMS_ChangingEntity - Changing internal state

        public bool WasPropertiesValuesChanged
        {
            get
            {
                // The dirty flag comes only from the library file. Changes on this link record
                // itself are not reflected.
                return this.File.WasPropertiesValuesChanged;
            }
        }
        #endregion
    }

    /// <summary>
    /// Сущность - типовой файл из библиотеки "Запчасти"
    /// </summary>
    public class PMS_SpareLib_File : PMS_TEntity_File
    {
        #region Fields

        private PMS_FileLibInfo _File;
        private ChangeInfoRecord _ChangeInfo;

        internal static string EntitySetName
        {
            get { return "pms_SpareLib_Files"; }
        }

        internal static string EntityName
        {
            get { return "pms_SpareLib_File"; }
        }
        #endregion

        #region Properties
        private pms_SpareLib_File _entity
        {
            get
            {
                return (pms_SpareLib_File)_entityObj;
            }
            set
            {
                _entityObj = value;
            }
        }

        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }

        public override int IdFileOwner
        {
            get
            {
                return this._entity.IdSpareLib;
            }
            set
            {
                this._entity.IdSpareLib = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdFileOwner"));
            }
        }

        public override int IdFileLib
        {
            get
            {
                return this._entity.IdFileInfo;
            }
            set
            {
                this._entity.IdFileInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdFileLib"));
            }
        }

        public override int IdChangeInfo
        {
            get
            {
                return this._entity.IdChangeInfo;
            }
            set
            {
                this._entity.IdChangeInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo"));
            }
        }

        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                // The change info is wrapped lazily, and only if the reference was loaded.
                // Otherwise this stays null until set.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return this._ChangeInfo;
            }
            set
            {
                this._ChangeInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo"));
            }
        }

        public override PMS_FileLibInfo File
        {
            get
            {
                // The same lazy rule applies here. File is null when pms_FileLibInfo was not
                // included in the query that produced this entity.
                if (_File == null && _entity.pms_FileLibInfoReference.IsLoaded)
                    _File = new PMS_FileLibInfo(_entity.pms_FileLibInfo);
                return this._File;
            }
            set
            {
                this._File = value;
                OnPropertyChanged(new PropertyChangedEventArgs("File"));
            }
        }
        #endregion

        #region Constructors
        public PMS_SpareLib_File()
            : base(EntitySetName)
        {
            _entity = new pms_SpareLib_File();
        }

        public PMS_SpareLib_File(int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_SpareLib_File(pms_SpareLib_File entity)
            : base(EntitySetName, entity)
        {
        }

        internal PMS_SpareLib_File(pms_SpareLib_File entity, MainContext context)
            :
            base(EntitySetName, entity, context)
        {
        }

        internal PMS_SpareLib_File(PMS_SpareLib_File copyFromObj)
            : this()
        {
            // The copy shares the library file id, which means two links point to one library
            // file.
            this.IdFileLib = copyFromObj.IdFileLib;
            this.IdFileOwner = copyFromObj.IdFileOwner;
        }
        
        #endregion

        #region Methods
        protected override void createContextAndEntity(int id)
        {
            this._context = MainEntity.CreateCurrentContext();
            // The library file and its change info and file data are included, so File and
            // ChangeInfo are available right away. First throws if no row has this id.
            _entity = _context.pms_SpareLib_Files.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName)
                .Include(String.Format("{0}.{1}", PMS_FileLibInfo.EntityName, DBServices.UsualEntity.ChangeInfoRecord.EntityName))
                .Include(String.Format("{0}.{1}", PMS_FileLibInfo.EntityName, DBServices.UsualEntity.ChangeInfoRecord.EntityName_FileData))
                .Where(item => item.Id == id).First();
        }

        public override T SelfConstructor<T>()
        {
            return new PMS_SpareLib_File() as T;
        }
        #endregion

        #region AcceptInTransact - перегружено. Надо принимать изменения для всех типовых фалов юзающих типовой

        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo, MainContext context = null)
        {
            List<PMS_Spare_File> refFiles = PMS_Spare_File.GetRefFilesUsedThisTRefFile(this, true);
            // With no referencing spare files, this returns without accepting this record or its
            // library file.
            if (refFiles.Count == 0) return;


            //Создание и подготовка контекста
            MainContext fileContext = refFiles[0]._currentContext;
            foreach (PMS_Spare_File tempItem in refFiles) tempItem.CheckForAcceptInTransact(updateChangeInfo, fileContext);
            // The referencing files are saved before this record, and that context is registered
            // for later accept and dispose.
            fileContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(fileContext, true));

            //В этом месте фиксим для типового файла случай когда кейс из GetRefFilesUsedThisTRefFile не отработал. Т.е. например 
            //для запчасти короля юзался в валидном файле, а для корабля в библиотечном
            //без кейса с refFiles.Count == 0 получается что для короля оказывался не дирты, а для корабля дирты. Если дирты казался король то не срабатывал следующий код из PMS_Spare.AcceptInTransact - (td) => !td.WasPropertiesValuesChanged которые был включен из-за слуайа с корабль.
            if (context == null) context = this._context;
            CheckForAcceptInTransact(updateChangeInfo, context);


            // The library file is accepted, if required, in the same context before this record is
            // saved.
            File.AcceptIfRequiredBeforUsingInTransact(ref listUsedContext, updateChangeInfo, context);
            Save(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Возвращает PMS_IRefFile, 
        /// </summary>
        /// <returns></returns>
        static public ObservableCollection<PMS_IRefFile> GetAllForSpareLibWithFullInfo(PMS_SpareLib catalogSpare)
        {
            ObservableCollection<PMS_IRefFile> RefFilesForThisRecord;

            //получаем файлы
            RefFilesForThisRecord = new ObservableCollection<PMS_IRefFile>();

            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IOrderedQueryable<pms_SpareLib_File> query = context.pms_SpareLib_Files
                /*Обязательная инициализация внутренних сущностей*/.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName)
                    .Include(String.Format("{0}.{1}", PMS_FileLibInfo.EntityName, DBServices.UsualEntity.ChangeInfoRecord.EntityName))
                    .Include(String.Format("{0}.{1}", PMS_FileLibInfo.EntityName, DBServices.UsualEntity.ChangeInfoRecord.EntityName_FileData))
                .Where(item => item.IdSpareLib == catalogSpare.Id).OrderBy(item => item.pms_FileLibInfo.FileName);
                
                foreach (pms_SpareLib_File item in query)
                    RefFilesForThisRecord.Add(new PMS_SpareLib_File(item));
            }
            return RefFilesForThisRecord;
        }

        static public List<PMS_SpareLib_File> GetAllForSpareLib(PMS_SpareLib spareLib, MainContext context = null)
        {
            MainContext localContext = context;
            if (context == null) localContext = MainEntity.CreateCurrentContext();

            PMS_SpareLib_File tempObj;
            List<PMS_SpareLib_File> result = new List<PMS_SpareLib_File>();
            // Only change info is included, so File on these wrappers is null.
            IQueryable<pms_SpareLib_File> query = localContext.pms_SpareLib_Files.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName).Where(item => item.IdSpareLib == spareLib.Id);
            foreach (pms_SpareLib_File item in query)
            {
                // When the caller passes a context, the wrappers stay bound to it. Otherwise they
                // are built without a context, because the local one is disposed below.
                tempObj = (context != null) ? new PMS_SpareLib_File(item, localContext) : new PMS_SpareLib_File(item);
                result.Add(tempObj);
            }

            // Only a context created here is disposed. A context from the caller is left open.
            if (context == null) localContext.Dispose();
            return result;
        }

        /// <summary>
        /// Возвращает true, если уже существует отношение этого файла и этого документа
        /// в таблице отношений файлов и документов библиотечных
        /// порядок вынужденный, так как идет работа иногда с SpareSubdevice хотя по сути Spare нужен
        /// </summary>
        /// <param name="spare"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool IsAlreadyExistRelationWithFile(PMS_SpareLib spare, PMS_FileLibInfo file)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                return context.pms_SpareLib_Files.Where(
                    item => item.IdSpareLib == spare.Id
                     && item.IdFileInfo == file.Id
                    ).Any();
            }

        }

        /// <summary>
        /// Exlusion - если редактировали то надо исключить для проверки уже существующее
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        static public bool IsExistOtherRelationsWithThisFile(PMS_FileLibInfo file, PMS_SpareLib_File exclusionRelation = null)
        {
            int storedInfo = 0;
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = context.pms_SpareLib_Files.Where(item => item.IdFileInfo == file.Id);
                // When editing, the relation being edited is excluded so that it does not count
                // against itself.
                if (exclusionRelation != null) query = query.Where(item => item.Id != exclusionRelation.Id);
                // FirstOrDefault gives 0 when no row matches, so any positive Id counts as another
                // relation. Example: no other rows gives 0, so the result is false.
                storedInfo = query.Select(item => item.Id).FirstOrDefault();
            }

            
            return (storedInfo > 0);
        }

        public override bool IsExistRefFilesUsedThisTRefFile()
        {
            return PMS_Spare_File.IsExistRefFilesUsedThisTRefFile(this);
        }
        static public List<PMS_SpareLib_File> GetAllForFile(int fileLibId)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {

                List<PMS_SpareLib_File> result = new List<PMS_SpareLib_File>();
                IQueryable<pms_SpareLib_File> query =
                    context.pms_SpareLib_Files.Where(item => item.IdFileInfo == fileLibId);

                foreach (pms_SpareLib_File item in query)
                    result.Add(new PMS_SpareLib_File(item));

                return result;
            }
        }

        public override List<PMS_Entity_File> GetRefFilesUsedThisTRefFile(bool inCommonContext)
        {
            // The spare-file references are narrowed to the common base type for callers working
            // across file kinds.
            return PMS_Spare_File.GetRefFilesUsedThisTRefFile(this, inCommonContext).Cast<PMS_Entity_File>().ToList();
        }
        #endregion

        #region Create copy for PMS_SpareLib_File

        public PMS_SpareLib_File CreateCopy()
        {
            // Only IdFileLib and IdFileOwner are carried over. The copy gets a new entity without
            // Id, File or ChangeInfo, so it is added as a new row.
            PMS_SpareLib_File newFileLib = new PMS_SpareLib_File(this);
            return newFileLib;
        }
        #endregion

        #region Static method DeleteRelations -

        /// <summary>
        /// Удаляет все отношения (связи) файла file с документом spare в таблице отношений файлов и документов библиотечных
        /// </summary>
        static public void DeleteRelations(PMS_SpareLib spare, PMS_FileLibInfo file)
        {
            List<PMS_SpareLib_File> toDelete = new List<PMS_SpareLib_File>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_SpareLib_File> relationToDelete = context.pms_SpareLib_Files.Where(
                        item => item.IdSpareLib == spare.Id && item.IdFileInfo == file.Id);

                // Matches are collected first and wrapped outside the query, so the query context
                // can be disposed before any delete runs.
                foreach (pms_SpareLib_File item in relationToDelete)
                {
                    toDelete.Add(new PMS_SpareLib_File(item));
                }
            }
            foreach (PMS_SpareLib_File item in toDelete)
            {
                // Each relation is deleted separately through its own Delete call, not in one
                // shared transaction. Duplicate links for the same pair are all removed.
                item.Delete();
            }
        }
        #endregion
    }
}
