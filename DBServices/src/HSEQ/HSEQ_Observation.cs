using DBServices.EDM;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Transactions;

namespace DBServices.HSEQ
{
    /// <summary>
    /// Класс для обеспечения операций с сущностью "замечание инспекции" 
    /// </summary>
    public class HSEQ_Observation : ChangingEntity<hseq_Observation>
    {

        #region Свойства

        /// <summary>
        /// Получает имя сущности (таблицы в БД) HSEQ_Observation.Для таблицы hseq_Observation будет "hseq_Observations"
        /// </summary>
        internal static string EntitySetName
        {
            get
            {
                return "hseq_Observations";
            }
        }
        /// <summary>
        /// Получает имя класса (EDM) HSEQ_Observation.Для таблицы hseq_Observation будет "hseq_Observation"
        /// </summary>
        internal static string EntityName
        {
            get
            {
                return "hseq_Observation";
            }
        }

        /// <summary>
        /// Получает или задает тип замечания
        /// </summary>
        public Int32 Type
        {
            get { return _entity.Type; }
            set { _entity.Type = value; }
        }

        /// <summary>
        /// Получает или задает текст замечания
        /// </summary>
        public String Observation
        {
            get { return _entity.Observation; }
            set { _entity.Observation = value; }
        }

        /// <summary>
        /// Получает или задает причину замечания
        /// </summary>
        public String Reason
        {
            get { return _entity.Reason; }
            set { _entity.Reason = value; }
        }

        /// <summary>
        /// Получает или задает предпринятые корректирующие действия
        /// </summary>
        public String CorrectAction
        {
            get { return _entity.CorrectAction; }
            set { _entity.CorrectAction = value; }
        }

        /// <summary>
        /// Получает или задает предупреждающие действия
        /// </summary>
        public String WarningAction
        {
            get { return _entity.WarningAction; }
            set { _entity.WarningAction = value; }
        }

        /// <summary>
        /// Получает или задает id инспекции
        /// </summary>
        public Int32 IdInspection
        {
            get { return _entity.IdInspection; }
            set { _entity.IdInspection = value; }
        }

        /// <summary>
        /// Получает или задает id ответственного состава компании
        /// </summary>
        public Nullable<Int32> IdPersonInCompany
        {
            get { return _entity.IdPersonInCompany; }
            set { _entity.IdPersonInCompany = value; }
        }

        /// <summary>
        /// Получает или задает должность в компании ответственного состава
        /// </summary>
        public String PersonInCompany
        {
            get { return _entity.PersonInCompany; }
            set { _entity.PersonInCompany = value; }
        }

        /// <summary>
        /// Получает или задает id в таблице Rank
        /// </summary>
        public Nullable<Int32> IdRankInShip
        {
            get { return _entity.IdRankInShip; }
            set { _entity.IdRankInShip = value; }
        }

        /// <summary>
        /// Получает или задает срок исполнения предположительный
        /// </summary>
        public Nullable<DateTime> PerformToDate
        {
            get { return _entity.PerformToDate; }
            set { _entity.PerformToDate = value; }
        }

        /// <summary>
        /// Получает или задает уровень (8 - нет, 4 - судно, 2 - группа, 1 - компания) кто должен знать о выявленном замечании
        /// </summary>
        public Nullable<Int32> Notification
        {
            get { return _entity.Notification; }
            set { _entity.Notification = value; }
        }

        /// <summary>
        /// Получает или задает дата закрытия замечания
        /// </summary>
        public Nullable<DateTime> ClosedDate
        {
            get { return _entity.ClosedDate; }
            set { _entity.ClosedDate = value; }
        }

        /// <summary>
        /// Получает или задает требуется участие компании
        /// </summary>
        public Boolean IsRequiredCompanyAttention
        {
            get { return _entity.IsRequiredCompanyAttention; }
            set { _entity.IsRequiredCompanyAttention = value; }
        }

        /// <summary>
        /// Получает или задает согласован ли отчет в компании
        /// </summary>
        public Boolean IsAgreedInCompany
        {
            get { return _entity.IsAgreedInCompany; }
            set { _entity.IsAgreedInCompany = value; }
        }

        /// <summary>
        /// Получает или задает комментарий компании
        /// </summary>
        public String CommentByCompany
        {
            get { return _entity.CommentByCompany; }
            set { _entity.CommentByCompany = value; }
        }
        /// <summary>
        /// Получает или задает Инспекция
        /// </summary>
        public HSEQ_Inspection Inspection
        {
            get
            {
                // The wrapper is created once from the navigation property and then cached. After
                // a set, the assigned value is returned even if the entity's navigation property
                // differs.
                if (_Inspection == null && _entity.hseq_Inspection != null)
                    _Inspection = new HSEQ_Inspection(_entity.hseq_Inspection);
                return _Inspection;
            }
            set { _Inspection = value; }
        }
        private HSEQ_Inspection _Inspection;

        /// <summary>
        /// Получает или задает Ответственный состав судна
        /// </summary>
        public Rank ResponsibleShipRank
        {
            get
            {
                // Same caching as for Inspection. It returns null while neither a value has been
                // set nor the rank is loaded.
                if (_ResponsibleShipRank == null && _entity.C_Rank != null)
                    _ResponsibleShipRank = new Rank(_entity.C_Rank);
                return _ResponsibleShipRank;
            }
            set { _ResponsibleShipRank = value; }
        }
        private Rank _ResponsibleShipRank;

        /// <summary>
        /// Получает или задает Должность в компании
        /// </summary>
        public Person ResponsibleCompanyPerson
        {
            get
            {
                // Same caching. A person is returned only when C_Person was loaded or a value was
                // set.
                if (_ResponsibleCompanyPerson == null && _entity.C_Person != null)
                    _ResponsibleCompanyPerson = new Person(_entity.C_Person);
                return _ResponsibleCompanyPerson;
            }
            set { _ResponsibleCompanyPerson = value; }
        }
        private Person _ResponsibleCompanyPerson;
        /// <summary>
        /// Получает или задает список файлов документов
        /// </summary>
        public List<HSEQ_ObservationFileInfo> FileList { get; set; }
        /// <summary>
        /// Имеет ли запись прикрепленные файлы (аналог (FilesCount > 0), но работает оно намного быстрее, рекомендуется исп для поиска и т.п.)
        /// </summary>
        public bool HasFiles;
        /// <summary>
        /// Получает количество файлов
        /// </summary>
        public Int32 FilesCount { get; protected set; }

        /// <summary>
        /// Получает особенности обработки сущности
        /// </summary>
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // Both managers handle this entity, and it is exported and imported in both
                // directions.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both, ChangingEntitySpecificity.ExportImportType.TwoWay, true);
            }
        }

        /// <summary>
        /// Получает тип сущности
        /// </summary>
        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.hseq_Observation;
            }
        }
        #endregion
        #region Конструкторы
        /// <summary>
        /// Конструктор, создающий новый объект HSEQ_Observation
        /// </summary>
        public HSEQ_Observation()
            :base()
        {}

        /// <summary>
        /// Конструктор, создающий объект HSEQ_Observation со связью с БД
        /// </summary>
        /// <param name="id">ID (HSEQ_Observation)</param>
        public HSEQ_Observation(Int32 id)
            : base(id)
        { }

        /// <summary>
        /// Конструктор, создающий новый объект HSEQ_Observation на основании полученной сущности
        /// </summary>
        /// <param name="entity">Сущность, на основании которой необходимо создать объект</param>
        internal HSEQ_Observation(hseq_Observation entity)
            : base(entity)
        { }

        /// <summary>
        /// Конструктор, создающий новый объект HSEQ_Observation на основании полученной сущности и привязывает объект к ней
        /// </summary>
        /// <param name="entity">Сущность, с которой необходимо создать связанный объект</param>
        /// <param name="context">Контекст БД, в котором создана данная сущность</param>
        internal HSEQ_Observation(hseq_Observation entity, MainContext context)
            : base(entity, context)
        { }

        /// <summary>
        /// Загружает в _entity сущность по полученному ID
        /// </summary>
        /// <param name="id">ID</param>
        protected override void loadEntityById(Int32 id)
        {
            // First throws when no row has this Id. Change info is loaded eagerly with the entity.
            _entity = _context.hseq_Observations.Include(ChangeInfoRecord.EntityName)
                                                 .First(item => item.Id == id);
        }

        internal override ChangingEntity<hseq_Observation> GetNewChangingIC_EntityObject()
        {
            return new HSEQ_Observation();
        }

        #endregion

        #region Методы, вызывающие хранимые процедуры
        /// <summary>
        /// Добавляет данные о файлах в БД в рамках транзакции
        /// </summary>
        /// <param name="files">Список с данными о файлах</param>
        /// <param name="listUsedContext">Список контекстов, которые используются (посылается по ссылке), используется как костыль для исправления ошибки с кучей в 32-битных процессах.</param>
        internal void AddDocFilesInTransact(List<HSEQ_ObservationFileInfo> files, ref List<UsedContext> listUsedContext)
        {
            // A null list means there is nothing to add. An empty list has the same effect.
            if (files == null) return;
            foreach (HSEQ_ObservationFileInfo file in files)
            {
                // Each file is bound to this observation through Id, so Id has to be set already,
                // meaning the observation was added or saved earlier in the same transaction.
                file.IdOwner = Id;
                file.AddInTransact(ref listUsedContext);
            }
        }
        #endregion
        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            if (FileList != null)
            {
                foreach (var item in FileList)
                {
                    // Every attached file is prepared before the base save, so its data is ready
                    // when the observation is written. A null FileList just skips this step.
                    item.PrepareFileDataBeforSaving(true);
                }
            }
            return base.SaveInTransact(ref listUsedContext);
        }
        internal void CheckForDeleteDocFilesInTransact(List<HSEQ_ObservationFileInfo> files, ref List<UsedContext> listUsedContext)
        {
            if (files == null) return;
            foreach (HSEQ_ObservationFileInfo file in files)
            {
                // Inspection must resolve to an object here, because its IdShip is read without a
                // null check. The removal command is tied to the ship of the inspection.
                RemoveCommandManager.AddRemovingCommandIfRequiredInTransact(file, false, Inspection.IdShip, ref listUsedContext);
                file.CheckForDelete(null);
            }
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Files are loaded by Id and deleted first, in the same transaction as the
            // observation, so the observation row is never removed while file rows still point to
            // it.
            var hseq_Observation_File = HSEQ_ObservationFileInfo.GetFilesForObservation(this.Id);
            foreach (var file in hseq_Observation_File)
            {
                file.DeleteWithImitatorInTransact(ref listUsedContext);
            }            
            base.DeleteInTransact(ref listUsedContext);
        }
        /// <summary>
        /// Получает список всех HSEQ_Observation для текущей инспекции для текущего контекста
        /// </summary>
        /// <param name="idInspection">ID инспекции для поиска</param>
        /// <param name="context">Текущий контекст</param>
        /// <param name="useForEdit">Использовать ли возвращаемые объекты для сохранения или удаления</param>
        /// <param name="needLoadChangeInfo">Загружать ли связанные данные об изменении</param>
        /// <returns>Список найденных объектов</returns>
        internal static List<HSEQ_Observation> GetObservationListForInspectionInContextWithCountFiles(int idInspection, MainContext context, bool useForEdit, bool needLoadChangeInfo)
        {
            // ShipRank, CompanypersonJob and ChangeInfo are projected only so Entity Framework
            // loads them together with the observation, which lets the navigation properties
            // resolve without further queries. FilesCount is counted in the same SQL query, so the
            // files themselves are not loaded.
            var resultList = (from i in context.hseq_Observations
                              where i.IdInspection == idInspection
                              select new { Observation = i, ShipRank = i.C_Rank, CompanypersonJob = i.C_Person, ChangeInfo = (needLoadChangeInfo == true ? i.C_ChangeInfo : null), FilesCount = i.hseq_Observation_Files.Count })
                             .ToList().Select(k => { var item = useForEdit ? new HSEQ_Observation(k.Observation, context) : new HSEQ_Observation(k.Observation); item.FilesCount = k.FilesCount; return item; }).ToList();
            return resultList;
        }
        public static List<HSEQ_Observation> GetObservationListForInspectionWithCountFiles(int idInspection, bool useForEdit, bool needLoadChangeInfo)
        {
            List<HSEQ_Observation> resultList = new List<HSEQ_Observation>();
            MainContext context = MainContext.CreateCurrentContext();
            try
            {
                // Same query as the in-context variant, but it runs in its own short-lived
                // context.
                var DbQuery = (from i in context.hseq_Observations
                               where i.IdInspection == idInspection
                               select new { Observation = i, ShipRank = i.C_Rank, CompanypersonJob = i.C_Person, ChangeInfo = (needLoadChangeInfo == true ? i.C_ChangeInfo : null), FilesCount = i.hseq_Observation_Files.Count })
                                 .ToList().Select(k =>
                                 {
                                     var item = useForEdit ? new HSEQ_Observation(k.Observation, context) : new HSEQ_Observation(k.Observation);
                                     item.FilesCount = k.FilesCount;
                                     return item;
                                 });
                // Materializing inside the try block is required: the Select is lazy, and
                // enumerating it after the context is disposed would fail. Objects built with
                // useForEdit true keep the context, so it is left open for later saving.
                foreach (var item in DbQuery) 
                    resultList.Add(item);
            }
            finally
            {
                if (!useForEdit)
                    context.Dispose();
            }
            return resultList;
        }
        public static HSEQ_Observation GetByIdWithFiles(int id, bool useForEdit)
        {
            // This context is never disposed here. When useForEdit is true, the returned object
            // and its files stay bound to it and need it to save later.
            MainContext model = MainContext.CreateCurrentContext();
            var observationQuery = model.hseq_Observations.Include(Rank.EntityName)
                                                          .Include(Person.EntityName)
                                                          .Include(HSEQ_Inspection.EntityName);
            // SingleOrDefault returns null when no row matches and throws if more than one row has
            // this Id. A missing Id gives a null result.
            var observation = observationQuery.SingleOrDefault(i => i.Id == id);
            if (observation != null)
            {
                var response = useForEdit ? new HSEQ_Observation(observation, model) : new HSEQ_Observation(observation);
                response.FileList = new List<HSEQ_ObservationFileInfo>();
                // Only file info rows are loaded, without change info. With useForEdit false they
                // are still built bound to model.
                var files = from i in model.hseq_Observation_Files
                            where i.IdObservation == id
                            select i.pms_FileInfo;
                foreach (var f in files)
                {
                    response.FileList.Add(new HSEQ_ObservationFileInfo(f, model));
                }
                return response;
            }
            return null;
        }

        /// <summary>
        /// Загружает в FileList все данных о прикрепленных к данному объекту файлах
        /// </summary>
        /// <param name="useForEditInCurrentContext">Данные о файлах будут загружены с использованием текущего контекста и будут использоваться для сохранения (если FileList == null главный метод не будет работать)</param>
        /// <param name="needLoadChangeInfo">Загружать ли связанные данные об изменении файлов</param>
        /// <returns>Была ли осуществлена загрузка</returns>
        public bool LoadFiles(bool useForEditInCurrentContext, bool needLoadChangeInfo = false)
        {
            // An object that was never saved has no files to load, so this returns false and
            // FileList stays as it was.
            if (Id <= 0) return false;
            // Loading for editing needs the context this object is already bound to. Without one,
            // nothing is loaded and false is returned.
            if (useForEditInCurrentContext && _currentContext == null) return false;
            
            List<HSEQ_ObservationFileInfo> fileList = new List<HSEQ_ObservationFileInfo>();
            // A context created here is owned by this method and disposed at the end. The bound
            // context is borrowed and left open.
            MainContext model = useForEditInCurrentContext ? _currentContext : MainContext.CreateCurrentContext();
            var hseq_Observation_Files = (from f in model.hseq_Observation_Files 
                                          where f.IdObservation == Id 
                                          select new { file = f.pms_FileInfo, chInfo = (needLoadChangeInfo == true ? f.pms_FileInfo.C_ChangeInfo : null)});
            foreach (var fileInfo in hseq_Observation_Files)
            {
                HSEQ_ObservationFileInfo newFile = useForEditInCurrentContext ? new HSEQ_ObservationFileInfo(fileInfo.file, model) : new HSEQ_ObservationFileInfo(fileInfo.file);                
                fileList.Add(newFile);
            }
            FileList = fileList;
            // Disposal is skipped on exceptions, because there is no using block around it.
            if(!useForEditInCurrentContext)
                model.Dispose();
            return true;
        }

        /// <summary>
        /// Сохранение в переданных объектах PerformToDate и Notification
        /// </summary>
        /// <param name="observationEntityList">Объекты, в которых необходимо сохранить данные</param>        
        /// <param name="performToDate">Сохраняемое значение (если null - не трогаем)</param>
        /// <param name="notification">Сохраняемое значение (если null - не трогаем)</param>
        /// <returns>Были ли данные сохранены</returns>
        public static bool SavePerformToDateAndNotificationForObservations(List<HSEQ_Observation> observationEntityList, DateTime? performToDate, int? notification)
        {
            List<HSEQ_Observation> versionList = new List<HSEQ_Observation>();
            foreach (var observation in observationEntityList)
            {
                // Each observation is changed through an imitator in a fresh context, so the
                // objects the caller passed in are left unchanged.
                HSEQ_Observation imit = observation.CreateSelfImitator(true) as HSEQ_Observation;
                imit.AttachEntityToNewContext(null, true);
                // A null argument leaves that field as it is. For example, performToDate = null
                // with notification = 4 changes only Notification.
                if (performToDate.HasValue) imit.PerformToDate = performToDate;
                if (notification.HasValue) imit.Notification = notification;
                imit.UpdateChangeInfo();
                versionList.Add(imit);
            }            
            bool result = false;
            using (TransactionScope transact = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    foreach (var version in versionList)
                        result |= version.SaveInTransact(ref listUsedContext);
                    transact.Complete();
                    foreach (UsedContext context in listUsedContext)
                        ((IObjectContextAdapter)context.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext context in listUsedContext)
                        context.DisposeContextOnRequest();
                }
            }
            return result;
        }

        public virtual void AddComplex(List<HSEQ_ObservationFileInfo> files)
        {
            using (var transact = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // The observation is added before its files, so that Id is set by the time
                    // AddDocFilesInTransact assigns it as the owner of each file.
                    this.AddInTransact(ref listUsedContext);
                    this.AddDocFilesInTransact(files, ref listUsedContext);
                    transact.Complete();
                    foreach (UsedContext context in listUsedContext)
                        ((IObjectContextAdapter)context.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    foreach (UsedContext context in listUsedContext)
                        context.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Сохраняет замечание инспекции и данные о файлах
        /// </summary>
        /// <param name="filesForAdding">Список файлов для добавления</param>
        /// <param name="filesForDeleting">Список файлов для удаления</param>
        /// <returns>Данный метод возвращает true, если данные были изменены. </returns>
        public virtual bool SaveComplex(List<HSEQ_ObservationFileInfo> filesForAdding, List<HSEQ_ObservationFileInfo> filesForDeleting)
        {
            this.UpdateChangeInfo();
            if (filesForDeleting != null && FileList != null)
                FileList = FileList.Where(item => !filesForDeleting.Select(i => i.Id).Contains(item.Id)).ToList();
            // Runs even when filesForDeleting is null. A null FileList just skips this step.
            if (FileList != null)
                foreach (var item in FileList)
                {
                    item.UpdateChangeInfo();
                }
            bool result = false;
            using (TransactionScope transact = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Order inside the transaction: deletions are queued first, then the
                    // observation is saved, then new files are added. AddDocFilesInTransact sets
                    // IdOwner from Id, so a new observation must be saved before its files are
                    // added.
                    CheckForDeleteDocFilesInTransact(filesForDeleting, ref listUsedContext);
                    result |= SaveInTransact(ref listUsedContext);
                    AddDocFilesInTransact(filesForAdding, ref listUsedContext);
                    // Adding at least one file counts as a change even when the observation fields
                    // themselves did not change, so the method still returns true.
                    result |= filesForAdding != null && filesForAdding.Count > 0;
                    // Complete marks the transaction for commit, and AcceptAllChanges follows it
                    // so the contexts count their changes as saved only after the whole unit has
                    // succeeded. If anything throws before this, nothing is committed and the
                    // contexts keep their pending changes.
                    transact.Complete();
                    foreach (UsedContext context in listUsedContext)
                        ((IObjectContextAdapter)context.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // Runs on success and on failure. Each context decides for itself whether it
                    // is disposed, because contexts passed in from outside may still be in use by
                    // the caller.
                    foreach (UsedContext context in listUsedContext)
                        context.DisposeContextOnRequest();
                }
            }
            return result;
        }
    }
}
