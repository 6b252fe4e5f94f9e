using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib = BaseLib;
using CommonProgrammInfo = BaseLib.CommonProgrammInfo;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data.Objects;
using EDM = DBServices.EDM;
using DBServices.PMS;
using System.Collections.ObjectModel;

namespace DBServices
{
    /// <summary>
    /// Представляет экземпляр файла, хранящегося в библиотеке файлов
    /// </summary>
    public class PMS_FileLibInfo : PMS_IFileInfo, IChangingEntityFileInfo<EDM.pms_FileLibInfo>, IChangingLogRecord<EDM.pms_FileLibInfo>, IChangingEntity, IChangingEntityFileInfo, UsualEntity.IFileExportImport, UsualEntity.IFile
    {
        #region Поля и св-ва
        /// <summary>
        /// Сущность для имени таблицы
        /// </summary>
        internal new static string EntitySetName
        {
            get { return "pms_FileLibInfos"; }
        }
        /// <summary>
        /// Сущность для имени поля Id
        /// </summary>
        internal new static string EntityName
        {
            get { return "pms_FileLibInfo"; }
        }

        PMS_FileData _File;

        UsualEntity.ChangeInfoRecord _ChangeInfo;

        UsualEntity.ChangeInfoRecord _ChangeInfoFileData;

        List<PMS.PMS_FileInfo_Ship> _FileInfo_ShipList;
        #endregion

        #region Свойства
        private EDM.pms_FileLibInfo _entity
        {
            get { return (EDM.pms_FileLibInfo)_entityObj; }
            set { _entityObj = value; }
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
        /// <summary>
        /// Получает или устанавливает имя файла
        /// </summary>
        public override string FileName
        {
            get
            {
                return _entity.FileName;
            }
            set
            {
                _entity.FileName = value;
                RaisePropertyChanged(() => FileName);
            }
        }
        /// <summary>
        /// Получает или устанавливает описание файла
        /// </summary>
        public override string Description
        {
            get
            {
                return _entity.Description;
            }
            set
            {
                _entity.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }
        /// <summary>
        /// Получает или устанавливает размер файла в байтах
        /// </summary>
        public override int? FileSize
        {
            get
            {
                return _entity.FileSize;
            }
            set
            {
                _entity.FileSize = value;
                RaisePropertyChanged(() => FileSize);
            }
        }
        /// <summary>
        /// Получает или устанавливает расширение файла
        /// </summary>
        public override string FileExtension
        {
            get
            {
                return _entity.FileExtension;
            }
            set
            {
                _entity.FileExtension = value;
                RaisePropertyChanged(() => FileExtension);
            }
        }
        /// <summary>
        /// Получает или устанавливает идентификатор записи в таблице pms_FileData, которая хранит содержимое файла
        /// </summary>
        public override int IdFile
        {
            get
            {
                return _entity.IdFile;
            }
            set
            {
                _entity.IdFile = value;
                RaisePropertyChanged(() => IdFile);
            }
        }
        /// <summary>
        /// Получает или устанавливает идентификатор записи в таблице pms_ChangeInfo, которая отображает информацию об изменениях, выполненных над записью файла библиотеки
        /// </summary>
        public override int IdChangeInfo
        {
            get
            {
                return _entity.IdChangeInfo;
            }
            set
            {
                _entity.IdChangeInfo = value;
                RaisePropertyChanged(() => IdChangeInfo);
            }
        }
        /// <summary>
        /// Получает или устанавливает идентификатор записи в таблице pms_ChangeInfo, которая отображает информацию об изменениях, выполненных над содержимым файла библиотеки
        /// </summary>
        public override int IdChangeInfoFileData
        {
            get
            {
                return _entity.IdChangeInfoFileData;
            }
            set
            {
                _entity.IdChangeInfoFileData = value;
                RaisePropertyChanged(() => IdChangeInfoFileData);
            }
        }

        public int? IDLib
        {
            get
            {
                return _entity.IDLib;
            }
            set
            {
                _entity.IDLib = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IDLib"));
            }
        }
        /// <summary>
        /// Получает идентификатор файла в библиотеке из any-сущности (если это оригинал библиотеки, то подойдёт её Id, если копия, то IDLib)
        /// </summary>
        public int? IDFileInLib
        {
            get
            {
                // A copy in NormalOnlyUse points at the library original through IDLib; an
                // original in Normal state is the library entry itself. Any other state (for
                // example Waiting or Deleted) gives null.
                switch (State.Value)
                {
                    case UsualEntity.EntityState.NormalOnlyUse:
                        return IDLib;
                    case UsualEntity.EntityState.Normal:
                        return Id;
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// Получает или устанавливает содержимое файла
        /// </summary>
        public override PMS_IFileContent File
        {
            get
            {
                // The content wrapper is built lazily and only if the EF reference is already
                // loaded; otherwise null is returned and no query is made here.
                if (_File == null && _entity.pms_FileLibReference.IsLoaded ) _File = new PMS_FileData(_entity.pms_FileLib, this);
                return _File;
            }
            set
            {
                _File = value as PMS_FileData;
                RaisePropertyChanged(() => File);
            }
        }
        /// <summary>
        /// Получает или устанавливает информацию о последнем изменении записи о файле в библиотеке файлов, (становится = null при сохранении с помощью UsualDBContext.Save()
        /// </summary>
        public override UsualEntity.ChangeInfoRecord ChangeInfo
        {
            get
            {
                // Same lazy rule: the wrapper exists only when C_ChangeInfo was eager-loaded (see
                // the Include calls in the search methods) or was set explicitly.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded) _ChangeInfo = new UsualEntity.ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                RaisePropertyChanged(() => ChangeInfo);
            }
        }
        /// <summary>
        /// Получает или устанавливает информацию о последнем изменении содержимого записи о файле в библиотеке файлов, (становится = null при сохранении с помощью UsualDBContext.Save()
        /// </summary>
        public override UsualEntity.ChangeInfoRecord ChangeInfoFileData
        {
            get
            {
                if (_ChangeInfoFileData == null && _entity.C_ChangeInfoFileDataReference.IsLoaded) _ChangeInfoFileData = new UsualEntity.ChangeInfoRecord(_entity.C_ChangeInfoFileData);
                return _ChangeInfoFileData;
            }
            set
            {
                _ChangeInfoFileData = value;
                RaisePropertyChanged(() => ChangeInfoFileData);
            }
        }

        public List<PMS_FileInfo_Ship> FileInfo_ShipList 
        { 
            get => _FileInfo_ShipList;
            set => _FileInfo_ShipList = value;
        }

        public string Ref1C
        {
            get { return _entity.Ref1C; }
            set { _entity.Ref1C = value; OnPropertyChanged(new PropertyChangedEventArgs("Ref1C")); }
        }

        /// <summary>
        /// Library records have no outer identifier: the getter always returns null and the setter
        /// ignores the value.
        /// </summary>
        public override int? IDOuter
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Library; }
        }
        #endregion
        #region Создание экземпляра
        /// <summary>
        /// Создание экземпляра сущности: инициализация связанных сущностей (например, <see cref="File" />), задание начальных параметров
        /// </summary>
        public PMS_FileLibInfo() : base(EntitySetName)
        {
            _entity = new EDM.pms_FileLibInfo();
            // A new record starts with an empty content object bound to it, so File is never null
            // before the first save.
            File = new PMS_FileData(this);
        }
        /// <summary>
        /// Создание экземпляра с загрузкой записи о файле в библиотеке по её идентификатору
        /// </summary>
        /// <param name="id">Идентификатор записи о файле в библиотеке</param>
        public PMS_FileLibInfo(int id) : base(EntitySetName, id) { }
        /// <summary>
        /// Создание экземпляра на основе загруженной сущности
        /// </summary>
        /// <param name="entity">Сущность, отражающая запись файла в библиотеке файлов и определённая моделью Edm</param>
        internal PMS_FileLibInfo(EDM.pms_FileLibInfo entity) : base(EntitySetName, entity) { }
        /// <summary>
        /// Создание экземпляра на основе загруженной сущности и её сессии EF
        /// </summary>
        /// <param name="entity">Сущность, отражающая запись файла в библиотеке и определённая моделью Edm</param>
        /// <param name="context">Сессия EF</param>
        internal PMS_FileLibInfo(EDM.pms_FileLibInfo entity, EDM.MainContext context) : base(EntitySetName, entity, context) { }

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // First() throws if no record has this id; GetFileById returns null instead.
            _entity = _context.pms_FileLibInfos.Include(UsualEntity.ChangeInfoRecord.EntityName).Include(UsualEntity.ChangeInfoRecord.EntityName_FileData).Where(item => item.Id == id).First();
        }

        public override T SelfConstructor<T>()
        {
            return new PMS_FileLibInfo() as T;
        }


        protected internal override PMS_IFileContent createAttachedFileContent()
        {
            return new PMS_FileData(this);
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Per-vessel copies are only handled when FileInfo_ShipList was filled beforehand (see
            // LoadFileInfo_Ship); if it is null, only the library record itself is deleted.
            if (FileInfo_ShipList != null)
            {
                // The copies are changed in their own context, saved, and then registered in
                // listUsedContext before the base delete runs on the library record.
                EDM.MainContext newContext = MainEntity.CreateCurrentContext();
                foreach (PMS_FileInfo_Ship file_Ship in FileInfo_ShipList) file_Ship.CheckForDelete_AddRemoveCommand(ref listUsedContext, newContext);
                newContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(newContext, true));
            }
            base.DeleteInTransact(ref listUsedContext);
        }

        internal override void AcceptInTransact(ref List<UsedContext> listUsedContext, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo, EDM.MainContext context = null)
        {
            // A null context falls back to this entity's own session, so the entity, its file
            // content and its change records are all saved through one context.
            if (context == null) context = _context;
            CheckForAcceptInTransact(updateChangeInfo, context);
            // When the content was never loaded (the File getter returns null if the content
            // reference isn't loaded), it is read here so the next call has an object to work on.
            if (File == null) formExistFile();//нужно, чтобы при выполнении следующего условия файл был точно загружен
            // The content carries its own change record (IdChangeInfoFileData), so it must be
            // checked separately from the library record before saving.
            File.CheckForAcceptInTransact(updateChangeInfo, context);
            // The library record and its content are saved first; the per-vessel copies below are
            // then handled in a separate fresh context.
            Save(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
            EDM.MainContext newContext = MainEntity.CreateCurrentContext();
            // The copies are read in a new context rather than in the entity's own, so their
            // changes are saved and tracked apart; both contexts go into listUsedContext for the
            // caller to finish the transaction.
            List<PMS_FileInfo_Ship> PMS_FileInfo_Ship_List = PMS_FileInfo_Ship.GetAllByFile(this, true, newContext);
            // Each per-vessel copy gets the same change-info update as the library record, so
            // approving the library file also moves its copies to the same state.
            foreach (PMS_FileInfo_Ship file_Ship in PMS_FileInfo_Ship_List) file_Ship.CheckForAcceptInTransact(updateChangeInfo, newContext);
            newContext.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(newContext, true));
        }

       internal  void AcceptIfRequiredBeforUsingInTransact(ref List<UsedContext> listUsedContext, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfo, EDM.MainContext context = null)
        {
            // Only a record still in the Waiting state is accepted; in any other state the method
            // does nothing, so it can be called before every use.
            if (State == UsualEntity.EntityState.Waiting)
            {
                // The entity is attached to the given context, but AcceptInTransact is passed null
                // so that it falls back to the entity's own session after attaching.
                AttachEntityToNewContext(context);
                AcceptInTransact(ref listUsedContext, updateChangeInfo, null);
            }

        }
        #endregion

        #region Методы

        #region Поиск
        /// <summary>
        /// Чтение записей о файлах в библиотеке на основе заданных условий поиска
        /// </summary>
        /// <param name="SearchCondition">Условия поиска</param>
        /// <param name="module">Модуль</param>
        /// <param name="onlyWithConfirmState">Получать ли файлы, не ожидающие изменения состояния</param>
        /// <returns>Список записей о файлах в библиотеке</returns>
        public static ObservableCollection<PMS_FileLibInfo> GetResultOfSearch(FileFilterCondition SearchCondition, CommonProgrammInfo.TypeModule module, bool onlyWithConfirmState)
        {
            ObservableCollection<PMS_FileLibInfo> items = new ObservableCollection<PMS_FileLibInfo>();
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<EDM.pms_FileLibInfo> items_EF = context.pms_FileLibInfos.Include(UsualEntity.ChangeInfoRecord.EntityName).Include(UsualEntity.ChangeInfoRecord.EntityName_FileData).AsQueryable();
                // Removes records that are still waiting for approval or are marked deleted, so
                // only confirmed files are returned.
                if (onlyWithConfirmState) items_EF = items_EF.Where(item => item.C_ChangeInfo.State != (int)UsualEntity.EntityState.Waiting && item.C_ChangeInfo.State != (int)UsualEntity.EntityState.Deleted);
                if (SearchCondition.ID != null)
                {
                    // In the Import module the ID is matched against IDLib, the reference to the
                    // library original, rather than against the record's own Id.
                    if (module == CommonProgrammInfo.TypeModule.Import) items_EF = items_EF.Where(item => item.IDLib == SearchCondition.ID);
                    else if (module == CommonProgrammInfo.TypeModule.DELO) items_EF = items_EF.Where(item => item.Id == SearchCondition.ID && item.C_ChangeInfo.State != (int)UsualEntity.EntityState.Waiting);
                    else items_EF = items_EF.Where(item => item.Id == SearchCondition.ID);
                }
                switch (SearchCondition.OwnerType)
                {
                    case FileOwnerTypeVariant.Object:
                        // A file counts as used by an item if it is linked directly or through any
                        // of its per-vessel copies.
                        items_EF = items_EF.Where(item => item.pms_TObject_Files.Any() || item.pms_FileInfo_Ships.SelectMany(f => f.pms_Object_Files).Any());
                        break;
                    case FileOwnerTypeVariant.Job:
                        items_EF = items_EF.Where(item => item.pms_TJob_Files.Any() || item.pms_FileInfo_Ships.SelectMany(f => f.pms_Job_Files).Any());
                        break;
                    case FileOwnerTypeVariant.Spare:
                        // Spare parts are checked only on the library record itself, not through
                        // per-vessel copies.
                        items_EF = items_EF.Where(item => item.pms_SpareLib_Files.FirstOrDefault()!=null);
                        break;

                }
                if (SearchCondition.IsCompleteAgreement)
                {
                    // An exact match compares the name as typed; the Trim is only used to skip a
                    // blank filter, not to change the value compared.
                    if (SearchCondition.Name != null && SearchCondition.Name.Trim() != string.Empty) items_EF = items_EF.Where(item => item.FileName == SearchCondition.Name);
                }
                else
                {
                    if (SearchCondition.Name != null && SearchCondition.Name.Trim() != string.Empty) items_EF = items_EF.Where(item => item.FileName.Contains(SearchCondition.Name));
                }
                // The query runs here, inside the using block, while the context is still open;
                // the wrapped entities come out detached from it.
                foreach (EDM.pms_FileLibInfo item in items_EF.OrderBy(item => item.FileName)) items.Add(new PMS_FileLibInfo(item));
                return items;
            }
        }
        /// <summary>
        /// Получает файлы, неиспользуемые (по крайней мере в таблицах файлов) в чертежах или журналах работ
        /// </summary>
        /// <param name="onlyWithConfirmState">Получать ли файлы, не ожидающие изменения состояния</param>
        public static ObservableCollection<PMS_FileLibInfo> GetFilesOfSwarm(bool onlyWithConfirmState)
        {
            ObservableCollection<PMS_FileLibInfo> items = new ObservableCollection<PMS_FileLibInfo>();
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<EDM.pms_FileLibInfo> items_EF=context.pms_FileLibInfos.Include(UsualEntity.ChangeInfoRecord.EntityName).Include(UsualEntity.ChangeInfoRecord.EntityName_FileData).AsQueryable();
                if (onlyWithConfirmState) items_EF = items_EF.Where(item => item.C_ChangeInfo.State != (int)UsualEntity.EntityState.Waiting && item.C_ChangeInfo.State != (int)UsualEntity.EntityState.Deleted);
               // A file is listed only if there is no direct object, job or spare link and no
               // per-vessel copy linked to an object or job.
               items_EF = items_EF.Where(item => !item.pms_TObject_Files.Any()).Where(item => !item.pms_TJob_Files.Any()).Where(item=>!item.pms_SpareLib_Files.Any()).Where(item=>!item.pms_FileInfo_Ships.Where(fs=>fs.pms_Object_Files.Any() || fs.pms_Job_Files.Any()).Any());

                foreach (EDM.pms_FileLibInfo item in items_EF.OrderBy(item => item.FileName)) items.Add(new PMS_FileLibInfo(item));
                return items;
            }
        }

        /// <summary>
        /// Получает запись о файле в библиотеке по её идентификатору
        /// </summary>
        /// <param name="id">Идентификатор записи</param>
        /// <returns>Информация о файле в библиотеке</returns>
        public static PMS_FileLibInfo GetFileById(int id)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // SingleOrDefault gives null when there is no match and throws when more than one
                // record matches.
                EDM.pms_FileLibInfo entity = context.pms_FileLibInfos.Include(UsualEntity.ChangeInfoRecord.EntityName).Include(UsualEntity.ChangeInfoRecord.EntityName_FileData).SingleOrDefault(item => item.Id == id);
                if (entity != null) { return new PMS_FileLibInfo(entity); }
            }
            return null;
        }

        /// <summary>
        /// Получает запись о файле в библиотеке по идентификатору ТМЦ в 1С
        /// </summary>
        /// <param name="ref1C">Идентификатор записи</param>
        /// <returns>Информация о файле в библиотеке</returns>
        public static PMS_FileLibInfo GetFileByRef1C(string ref1C)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // Ref1C has no uniqueness check in this code: if two records share a value,
                // SingleOrDefault throws. A null argument matches records with no reference under
                // EF's null comparison rules.
                EDM.pms_FileLibInfo entity = context.pms_FileLibInfos.Include(UsualEntity.ChangeInfoRecord.EntityName).Include(UsualEntity.ChangeInfoRecord.EntityName_FileData).SingleOrDefault(item => item.Ref1C == ref1C);
                if (entity != null) { return new PMS_FileLibInfo(entity); }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Загружает Пользователей, внесших изменения, (в обертке)
        /// </summary>
        public void LoadChangeInfoFileDataWithUsers()
        {
            // When no change record is loaded, it is read by IdChangeInfoFileData within the
            // current context before user details are loaded.
            if (ChangeInfoFileData == null) ChangeInfoFileData = new UsualEntity.ChangeInfoRecord(IdChangeInfoFileData, _currentContext);
            if (!ChangeInfoFileData.IsFullUserInfoLoaded) ChangeInfoFileData.LoadUsers();
        }

        /// <summary>
        /// Получает содержимое файла (устанавливает свойство <see cref="File" />)
        /// </summary>
        public override void LoadFileData()
        {
            File = PMS_FileData.GetFileData(this);
        }

        /// <summary>
        /// Получает список записей внутренней таблицы (устанавливает свойство <see cref="FileInfo_ShipList" />)
        /// </summary>
        public void LoadFileInfo_Ship()
        {
            // false and null are passed here, while AcceptInTransact passes true and its own
            // context.
            FileInfo_ShipList = PMS.PMS_FileInfo_Ship.GetAllByFile(this, false, null);
        }

        /// <summary>
        /// Получает файл по его идентификатору, соответствующему его вхождению в текущую рабочую библиотеку
        /// </summary>
        public override PMS_IFileInfo ReloadFile()
        {
            return new PMS_FileLibInfo(Id);
        }

        public override bool IsRequiredNotifyAboutChangesMadeByImport(int actualPeriod_D)
        {
            // Notification is also needed when only the file content changed within the given
            // period, not just the record.
            return base.IsRequiredNotifyAboutChangesMadeByImport(actualPeriod_D) || (ChangeInfoFileData != null && ChangeInfoFileData.CheckActualyNotificationAboutChanges(actualPeriod_D, CouldHaveOldCopy));
        }
        #endregion
    }

}
