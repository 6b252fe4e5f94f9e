using BaseLib;
using DBServices.EDM;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBServices.HSEQ
{
    /// <summary>
    /// Прведената инспекция от Pelbetec HSEQ
    /// </summary>
    public class HSEQ_Inspection : ChangingEntity<hseq_Inspection>
    {
        private HSEQ_InspectionName _InspectionName;
        private HSEQ_Inspector _Inspector;

        internal static string EntitySetName { get { return "hseq_Inspections"; } }
        internal static string EntityName { get { return "hseq_Inspection"; } }

        public int IdInspectionName 
        { 
            get { return _entity.IdInspectionName; }
            set { _entity.IdInspectionName = value; }
        }

        /// <summary>
        /// Id на кораб, където е създадена инспекцията (ако е създадена от флота)
        /// </summary>
        public int? IdShip
        {
            get { return _entity.IdShip; }
            set { _entity.IdShip = value; }
        }

        /// <summary>
        /// Дали инспекцията е създадена от офиса на компанията (или от флота?)
        /// </summary>
        public bool IsCreatedByCompany 
        { 
            get { return _entity.IsCreatedByCompany; }
            set { _entity.IsCreatedByCompany = value; }
        }

        /// <summary>
        /// Състояние на инспякцията: 0 - създадена; 1 - готова за експорт на кораба; 2 - приключена
        /// </summary>
        public int InspState
        {
            get { return _entity.State; }
            set { _entity.State = value; }
        }

        /// <summary>
        /// Инспектор от компанията или null, ако е посочен ръчно в InspectorOther
        /// </summary>
        public int? IdInspector
        {
            get { return _entity.IdInspector; }
            set { _entity.IdInspector = value; }
        }

        /// <summary>
        /// Инспектор, който ще провежда инспекцията, посочен ръчно (ако не е от списъка в компанията)
        /// </summary>
        public string InspectorOther
        {
            get { return _entity.InspectorOther; }
            set { _entity.InspectorOther = value; }
        }

        /// <summary>
        /// Дата на инспекцията
        /// </summary>
        public DateTime Date
        {
            get { return _entity.Date; }
            set { _entity.Date = value; }
        }

        /// <summary>
        /// Дата до която се допуска провеждане на инспекцията
        /// </summary>
        public DateTime? PerformToDate
        {
            get { return _entity.PerformToDate; }
            set { _entity.PerformToDate = value; }
        }

        /// <summary>
        /// Дни за уведомяване
        /// </summary>
        public int? Notification
        {
            get { return _entity.Notification; }
            set { _entity.Notification = value; }
        }

        /// <summary>
        /// Пристанище, където ще се проведе инспекцията
        /// </summary>
        public string Port
        {
            get { return _entity.Port; }
            set { _entity.Port = value; }
        }

        /// <summary>
        /// Коментар от офиса на компанията
        /// </summary>
        public string CommentByCompany
        {
            get { return _entity.CommentByCompany; }
            set { _entity.CommentByCompany = value; }
        }

        /// <summary>
        /// Коментар от флота
        /// </summary>
        public string CommentByShip
        {
            get { return _entity.CommentByShip; }
            set { _entity.CommentByShip = value; }
        }

        /// <summary>
        /// Наименование (вид инспекция) на инспекцията
        /// </summary>
        public HSEQ_InspectionName InspectionName
        {
            get
            {
                // The wrapper is built lazily from the navigation property and then cached. It
                // stays null when the reference was not included in the query.
                if ((_InspectionName == null) && (_entity.hseq_InspectionName != null))
                    _InspectionName = new HSEQ_InspectionName(_entity.hseq_InspectionName);
                return _InspectionName;
            }
            set { _InspectionName = value; }
        }

        /// <summary>
        /// Инспектор, който провежда инспекцията
        /// </summary>
        public HSEQ_Inspector Inspector
        {
            get
            {
                if ((_Inspector == null) && (_entity.hseq_Inspector != null))
                    _Inspector = new HSEQ_Inspector(_entity.hseq_Inspector);
                return _Inspector;
            }
            set { _Inspector = value; }
        }

        /// <summary>
        /// Дали записа е променян след експорт
        /// </summary>
        public bool HasChanges { get; set; }

        /// <summary>
        /// Списък със всички забележки по инспекцията
        /// </summary>
        public List<HSEQ_Observation> ObservationList { get; set; }

        /// <summary>
        /// Списък с файловете на инспекцията
        /// </summary>
        public List<HSEQ_InspectionFileInfo> FileList { get; set; }

        /// <summary>
        /// Брой открити забелжки
        /// </summary>
        public int ObservationCount { get; private set; }

        /// <summary>
        /// Брой приключени забележки
        /// </summary>
        public int ClosedObservationCount { get; private set; }        

        /// <summary>
        /// Дали инспекцията има забележки, приключени от офиса на собственик, но неприключени от флота
        /// </summary>
        public bool HasApprovedObservationsToClose { get; private set; }

        public override ChangingEntitySpecificity Specificity
        {
            // The record is handled in both modules and is exported and imported in both
            // directions.
            get { return new ChangingEntitySpecificity(
                ChangingEntitySpecificity.Manager.Both, ChangingEntitySpecificity.ExportImportType.TwoWay, true); }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.hseq_Inspection; } }

        public HSEQ_Inspection() : base() { }

        public HSEQ_Inspection(int id) : base(id) { }

        internal HSEQ_Inspection(hseq_Inspection entity) : base(entity) { }

        internal HSEQ_Inspection(hseq_Inspection entity, MainContext context) : base(entity, context) { }

        protected override void loadEntityById(int id)
        {
            _entity = _context.hseq_Inspections
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.Id == id)
                .First();
        }

        internal override ChangingEntity<hseq_Inspection> GetNewChangingIC_EntityObject()
        {
            return new HSEQ_Inspection();
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Deletion goes from the leaves upward: the inspection's own files, then each
            // observation's files, then the observation, and only then the inspection itself
            // through the base call. The file and observation rows reference their parent, so the
            // parent must be removed last.
            List<HSEQ_InspectionFileInfo> fileList = HSEQ_InspectionFileInfo.GetFilesForInspection(Id, false);
            foreach (HSEQ_InspectionFileInfo fileItem in fileList)
                fileItem.DeleteWithImitatorInTransact(ref listUsedContext);

            // Observations are loaded here without change info and without counting their files;
            // only their Ids are needed to find and delete the children.
            List<HSEQ_Observation> observationList = HSEQ_Observation.GetObservationListForInspectionWithCountFiles(Id, false, false);
            foreach (HSEQ_Observation observationItem in observationList)
            {
                List<HSEQ_ObservationFileInfo> observationFileList = HSEQ_ObservationFileInfo.GetFilesForObservation(observationItem.Id);
                foreach (HSEQ_ObservationFileInfo fileItem in observationFileList)
                {
                    fileItem.DeleteWithImitatorInTransact(ref listUsedContext);
                }
                // The observation itself is deleted only after all of its attached files are gone.
                observationItem.DeleteWithImitatorInTransact(ref listUsedContext);
            }
            // The inspection row is removed last, after every record that points to it.
            base.DeleteInTransact(ref listUsedContext);
        }

        /// <summary>
        /// Списък с инспекции от флота, които могат да се експортират. Без заключване на таблицата.
        /// </summary>
        /// <param name="isCompanyModule">
        /// true - компаниен, false - корабен
        /// </param>
        /// <returns></returns>
        public static List<HSEQ_Inspection> GetFlotInspectionList(bool isCompanyModule)
        {
            List<HSEQ_Inspection> list = new List<HSEQ_Inspection>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<hseq_Inspection> finalLIst = context.hseq_Inspections
                    .Include(HSEQ_InspectionName.EntityName)
                    .Include(HSEQ_Inspector.EntityName)
                    .Where(i => i.State != 2);
                // In the company module only inspections created on a ship (with IdShip set) are
                // listed. A ship module lists every inspection that is not closed.
                if (isCompanyModule)
                    finalLIst = finalLIst.Where(i => i.IdShip != null);

                getInspectionListWithObservationCount(list, finalLIst, true);
                
            }
            return list;
        }

        /// <summary>
        /// Списък с инспекции създадени в офиса на компанията. Без заключване на таблицата.
        /// </summary>
        /// <returns></returns>
        public static List<HSEQ_Inspection> GetCompanyInspectionList()
        {
            List<HSEQ_Inspection> list = new List<HSEQ_Inspection>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var finalLIst = context.hseq_Inspections
                    .Include(HSEQ_InspectionName.EntityName)
                    .Include(HSEQ_Inspector.EntityName)
                    .Where(i => i.State != 2);
                // Office inspections are the ones with no ship; here HasChanges is not computed
                // and stays false.
                finalLIst = finalLIst.Where(i => i.IdShip == null);

                getInspectionListWithObservationCount(list, finalLIst, false);
            }
            return list;
        }

        /// <summary>
        /// Историята с приключени инспекции от флота
        /// </summary>
        /// <param name="isCompanyModule">
        /// true - компаниен, false - корабен
        /// </param>
        /// <param name="fromDate">От дата проведена инспекция</param>
        /// <param name="toDate">До дата проведена инспекция</param>
        /// <returns></returns>
        public static List<HSEQ_Inspection> GetFlotHistory(bool isCompanyModule, DateTime fromDate, DateTime toDate)
        {
            List<HSEQ_Inspection> list = new List<HSEQ_Inspection>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                IQueryable<hseq_Inspection> finalLIst = context.hseq_Inspections
                    .Include(HSEQ_InspectionName.EntityName)
                    .Include(HSEQ_Inspector.EntityName)
                    .Where(i => i.State == 2).Where(i =>  i.Date >= fromDate && i.Date <= toDate);
                if (isCompanyModule)
                    finalLIst = finalLIst.Where(i => i.IdShip != null);

                getInspectionListWithObservationCount(list, finalLIst, true);                
            }
            return list;
        }

        /// <summary>
        /// Историята с приключени инспекции от компанията
        /// </summary>
        /// <param name="fromDate">От дата проведена инспекция</param>
        /// <param name="toDate">До дата проведена инспекция</param>
        /// <returns></returns>
        public static List<HSEQ_Inspection> GetCompanyHistory(DateTime fromDate, DateTime toDate)
        {
            List<HSEQ_Inspection> list = new List<HSEQ_Inspection>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                var finalLIst = context.hseq_Inspections
                    .Include(HSEQ_InspectionName.EntityName)
                    .Include(HSEQ_Inspector.EntityName)
                    .Where(i => i.State == 2).Where(i => i.Date >= fromDate && i.Date <= toDate);
                finalLIst = finalLIst.Where(i => i.IdShip == null);

                getInspectionListWithObservationCount(list, finalLIst, false);
            }
            return list;
        }

        private static void getInspectionListWithObservationCount(
            List<HSEQ_Inspection> objList, IQueryable<hseq_Inspection> list, bool needCountHasChanges)
        {

            // This builds one projection query, so the counts and flags are worked out by the
            // database rather than by loading every observation. For example, an inspection with 5
            // observations, 3 of them with a ClosedDate, gets ObservationCount 5 and
            // ClosedObservationCount 3.
            var newList = list.Select(i => new {
                entity = i,
                allItemsCount = i.hseq_Observations.Count,
                closedItemsCount = i.hseq_Observations.Where(j => j.ClosedDate != null).Count(),
                hasApprovedObservationsToClose = i.hseq_Observations.Any(
                    j => j.IsAgreedInCompany && j.ClosedDate == null),
                hasChanges = (needCountHasChanges && (i.C_ChangeInfo.IsOldCopyNonEmpty ||
                    i.hseq_Observations.Where(j => j.C_ChangeInfo.IsOldCopyNonEmpty).Count() > 0 ||
                    i.hseq_Inspection_Files.Where(j => j.pms_FileInfo.C_ChangeInfo.IsOldCopyNonEmpty).Count() > 0 ||
                    i.hseq_Observations.SelectMany(j => j.hseq_Observation_Files).Where(
                        f => f.pms_FileInfo.C_ChangeInfo.IsOldCopyNonEmpty).Count() > 0)),
                inspectionName = i.hseq_InspectionName,
                inspector = i.hseq_Inspector
            });

            // Enumerating here runs the query, so the callers must still have their context open.
            // Each caller calls this inside its using block.
            foreach (var item in newList)
            {
                // The entity is wrapped without a context, so these list items are not bound to a
                // context for editing.
                HSEQ_Inspection newItem = new HSEQ_Inspection(item.entity);
                newItem.ObservationCount = item.allItemsCount;
                newItem.ClosedObservationCount = item.closedItemsCount;
                newItem.HasApprovedObservationsToClose = item.hasApprovedObservationsToClose;
                newItem.HasChanges = item.hasChanges;
                objList.Add(newItem);
            }
        }

        /// <summary>
        /// Зарежда инспекция с Id=id с всичките й забележки. Без заключване на таблицата.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="needLoadReferences">
        /// Указва да ли да се зареди и свойствата InspectionName и Inspector. Подбира се от конструктора и си е само признак, където да се ползва и няма връзка с контекста на записа.
        /// </param>        
        /// <param name="needloadChangeInfo">Указва да ли да се зареди информация за евентуални промени след експорт</param>
        /// <param name="useForEdit">
        /// Ако е true - записа ще бъде зареден специално за редактиране в същият контекст. А обекта ще може да бъде записан чрез метод Save() без аргументи.
        /// Инициализира свойството _currentContext. false - конструира обекта без такъв контекст.</param>
        /// <returns></returns>
        public static HSEQ_Inspection GetByIdWithObservations(int id, bool needLoadReferences, 
            bool needloadChangeInfo, bool useForEdit)
        {
            MainContext context = MainContext.CreateCurrentContext();

            // The cast is needed because Include with a string path is applied to DbQuery; each
            // Include returns a new query, so the result is reassigned.
            var dbQuery = context.hseq_Inspections as System.Data.Entity.Infrastructure.DbQuery<hseq_Inspection>;
            if (needloadChangeInfo)
                dbQuery = dbQuery.Include(ChangeInfoRecord.EntityName);
            if (needLoadReferences)
                dbQuery = dbQuery.Include(HSEQ_InspectionName.EntityName).Include(HSEQ_Inspector.EntityName);

            // SingleOrDefault returns null when no row matches, and it throws if more than one row
            // shares the Id.
            var inspEntity = dbQuery.SingleOrDefault(i => i.Id == id);
            if (inspEntity == null)
                return null;

            // With useForEdit the object keeps this context and can be saved with Save();
            // otherwise it is detached and the context is disposed below.
            var inspection = useForEdit ? new HSEQ_Inspection(inspEntity, context) : new HSEQ_Inspection(inspEntity);

            // The observations are loaded in the same context, so with useForEdit they are saved
            // together with the inspection in that context.
            inspection.ObservationList = HSEQ_Observation.GetObservationListForInspectionInContextWithCountFiles(
                id, context, useForEdit, needloadChangeInfo);
            // These counts follow the same rules as the list projection, but are computed in
            // memory from the loaded observations.
            inspection.ObservationCount = inspection.ObservationList.Count;
            inspection.ClosedObservationCount = inspection.ObservationList.Where(j => j.ClosedDate != null).Count();
            inspection.HasApprovedObservationsToClose =
                inspection.ObservationList.Any(j => j.IsAgreedInCompany && j.ClosedDate == null);

            // The context is disposed only when the object does not own it; with useForEdit it
            // stays alive for later saves.
            if (! useForEdit)
                context.Dispose();

            return inspection;
        }

        /// <summary>
        /// Зарежда инспекция с Id=id. Без заключване на таблицата.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="needLoadReferences">
        /// Указва да ли да се зареди и свойствата InspectionName и Inspector. Подбира се от конструктора и си е само признак, където да се ползва и няма връзка с контекста на записа.
        /// </param>        
        /// <param name="needloadChangeInfo">Указва да ли да се зареди информация за евентуални промени след експорт</param>
        /// <param name="useForEdit">
        /// Ако е true - записа ще бъде зареден специално за редактиране в същият контекст. А обекта ще може да бъде записан чрез метод Save() без аргументи.
        /// Инициализира свойството _currentContext. false - конструира обекта без такъв контекст.</param>
        /// <returns></returns>
        public static HSEQ_Inspection GetById(int id, bool needLoadReferences, bool needloadChangeInfo, bool useForEdit)
        {
            MainContext context = MainContext.CreateCurrentContext();

            var dbQuery = context.hseq_Inspections as System.Data.Entity.Infrastructure.DbQuery<hseq_Inspection>;
            if (needloadChangeInfo)
                dbQuery = dbQuery.Include(ChangeInfoRecord.EntityName);
            if (needLoadReferences)
                dbQuery = dbQuery.Include(HSEQ_InspectionName.EntityName).Include(HSEQ_Inspector.EntityName);

            var inspEntity = dbQuery.SingleOrDefault(i => i.Id == id);
            if (inspEntity == null)
                return null;

            // This follows the same ownership rule as GetByIdWithObservations: only an edit object
            // keeps the context.
            var inspection = useForEdit ? new HSEQ_Inspection(inspEntity, context) : new HSEQ_Inspection(inspEntity);

            if (! useForEdit)
                context.Dispose();

            return inspection;
        }

        /// <summary>
        /// Връща статуса на инспекцията към дадена дата.
        /// </summary>
        /// <param name="checkdate">По подразбиране е DateTime.Today</param>
        /// <returns></returns>
        public int GetStatus(DateTime? checkdate)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                System.Data.Entity.Core.Objects.ObjectParameter status = new System.Data.Entity.Core.Objects.ObjectParameter("status", typeof(int));

                // A null checkdate is replaced by today's date without a time part. The status
                // value itself is computed by the database procedure.
                context.GetInspectionStatus(Id, checkdate.HasValue ? checkdate.Value : DateTime.Today, status);

                // The cast assumes the procedure always fills the output parameter.
                return (int) status.Value;
            }
        }

        /// <summary>
        /// Изчислява статистика за състоянието на инспекции в целия флот с настоящите права на потебителя
        /// </summary>
        /// <param name="todayDate">Текуща дата</param>
        /// <param name="countOverdueInspStatus">Резултат: брой просрочени инспекции</param>
        /// <param name="countnNotificationInspStatus">Резултат: брой инспекции с аларма за предстояща просрочка</param>
        public static void CalculateInspectionStatusStatisticsForFleet(DateTime? todayDate,
            out int countOverdueInspStatus, out int countnNotificationInspStatus)
        {
            countOverdueInspStatus = 0;
            countnNotificationInspStatus = 0;
            
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                System.Data.Entity.Core.Objects.ObjectParameter countOverdue =
                    new System.Data.Entity.Core.Objects.ObjectParameter("countOverdue", typeof(int));
                System.Data.Entity.Core.Objects.ObjectParameter countNotification =
                    new System.Data.Entity.Core.Objects.ObjectParameter("countNotification", typeof(int));
                // A null todayDate is passed through unchanged to the procedure.
                context.CountInspectionStatusStatisticByFleet(todayDate, countOverdue, countNotification);
                // If an output value is not numeric, TryParse leaves the count at 0 instead of
                // throwing.
                int.TryParse(countOverdue.Value.ToString(), out countOverdueInspStatus);
                int.TryParse(countNotification.Value.ToString(), out countnNotificationInspStatus);
            }
        }

        /// <summary>
        /// Изчислява статистика за състоянието на инспекции на конкретен кораб с настоящите права на потебителя
        /// </summary>
        /// <param name="shipId">Кораб, за който се изчислява статистика</param>
        /// <param name="checkdate">Текуща дата</param>
        /// <param name="countOverdueInspStatus">Резултат: брой просрочени инспекции</param>
        /// <param name="countnNotificationInspStatus">Резултат: брой инспекции с аларма за предстояща просрочка</param>
        public static void CalculateInspectionStatusStatisticsForShip(int? shipId, DateTime checkdate,
            out int countOverdueInspStatus, out int countnNotificationInspStatus)
        {
            calculateInspectionStatusStatistics(shipId, checkdate,
                out countOverdueInspStatus, out countnNotificationInspStatus);
        }

        /// <summary>
        /// Изчислява статистика за състоянието на инспекции в офиса на компанията с настоящите права на потребителя
        /// </summary>        
        /// <param name="checkdate">Текуща дата</param>
        /// <param name="countOverdueInspStatus">Резултат: брой просрочени инспекции</param>
        /// <param name="countnNotificationInspStatus">Резултат: брой инспекции с аларма за предстояща просрочка</param>
        public static void CalculateInspectionStatusStatisticsForCompany(DateTime checkdate,
            out int countOverdueInspStatus, out int countnNotificationInspStatus)
        {
            // A null shipId selects the company office inspections rather than a single ship.
            calculateInspectionStatusStatistics(null, checkdate,
                out countOverdueInspStatus, out countnNotificationInspStatus);
        }

        private static void calculateInspectionStatusStatistics(int? shipId, DateTime checkdate,
            out int countOverdueInspStatus, out int countnNotificationInspStatus)
        {
            countOverdueInspStatus = 0;
            countnNotificationInspStatus = 0;

            using (MainContext context = MainContext.CreateCurrentContext())
            {
                System.Data.Entity.Core.Objects.ObjectParameter countOverdue =
                    new System.Data.Entity.Core.Objects.ObjectParameter("countOverdue", typeof(int));
                System.Data.Entity.Core.Objects.ObjectParameter countNotification =
                    new System.Data.Entity.Core.Objects.ObjectParameter("countNotification", typeof(int));
                // The module type is passed as well, so the same ship id can be counted
                // differently in the company and ship modules.
                context.CountInspectionStatusStatistic(AppManager.CommonInfo.Module_IsTypeCompany, shipId, checkdate,
                    countOverdue, countNotification);
                int.TryParse(countOverdue.Value.ToString(), out countOverdueInspStatus);
                int.TryParse(countNotification.Value.ToString(), out countnNotificationInspStatus);
            }
        }

        /// <summary>
        /// Маркира/демаркира всички записи на инспекцията и нейните забележки като "неотвляни"
        /// </summary>
        /// <param name="inspection">Обект инспекция</param>
        /// <param name="value">true - маркира като неотвляна, а false - отмаркира</param>
        public static void SetWatchedValue(HSEQ_Inspection inspection, bool value)
        {
            // The meaning is inverted here: true marks the record as unwatched and false marks it
            // as watched.
            if (value) SetUnWatched(inspection);
            else SetWatched(inspection);
        }

        /// <summary>
        /// Маркира записа на инспекцията като "неотвлян"
        /// </summary>
        /// <param name="voyage"></param>
        private static void SetUnWatched(HSEQ_Inspection voyage)
        {
            // Only the inspection's own change record is flagged. Its observations and files are
            // left as they are.
            var chInfo = ChangingEntityManager.CreateChangeInfoImitator(voyage.IdChangeInfo);
            chInfo.AttachEntityToNewContext(null, true);
            // IsOldCopyNonEmpty set to true is the same flag that the lists read as HasChanges.
            chInfo.IsOldCopyNonEmpty = true;
            chInfo.Save();
        }

        /// <summary>
        /// Маркира всички записи на инспекцията и нейните забележки като "отвляни"
        /// </summary>
        /// <param name="inspection"></param>
        private static void SetWatched(HSEQ_Inspection inspection)
        {
            // The record is loaded for edit with change info, so ChangeInfo is available and the
            // observations share the inspection's context. LoadFiles(true, ...) below depends on
            // that shared context.
            var currInspection = HSEQ_Inspection.GetByIdWithObservations(inspection.Id, false, true, true);

            using (var transact = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContexts = new List<UsedContext>();
                try
                {
                    currInspection.ChangeInfo.IsOldCopyNonEmpty = false;

                    // Забележките - заедно с техните файлове
                    foreach (var observationItem in currInspection.ObservationList)
                    {
                        observationItem.ChangeInfo.IsOldCopyNonEmpty = false;
                        // Loading files in the current context puts their change records into the
                        // same context, so the single SaveInTransact below writes them as well.
                        observationItem.LoadFiles(true, true);
                        foreach (var fileItem in observationItem.FileList)
                            fileItem.ChangeInfo.IsOldCopyNonEmpty = false;
                    }

                    // Файловете към инспекцията
                    currInspection.LoadFiles(true, true);
                    foreach (var fileItem in currInspection.FileList)
                        fileItem.ChangeInfo.IsOldCopyNonEmpty = false;

                    // One save writes the inspection, its observations and all of their files
                    // inside the transaction.
                    currInspection.SaveInTransact(ref listUsedContexts);
                    transact.Complete();

                    // Changes are accepted only after Complete succeeds. If anything fails
                    // earlier, the tracked changes are left pending and nothing is committed.
                    foreach (UsedContext item in listUsedContexts)
                        ((System.Data.Entity.Infrastructure.IObjectContextAdapter)item.Context).ObjectContext.AcceptAllChanges();
                }
                finally
                {
                    // The contexts are disposed whether or not the save succeeded.
                    foreach (UsedContext item in listUsedContexts)
                        item.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Преобразуване състоянието на инспекцията в эдно от статусите - "Готова за експорт" или "Редакция след експорт"
        /// </summary>
        /// <param name="inspection"></param>
        /// <param name="readyForExport"></param>
        public static void SaveReadyForExportOrEditInspectionState(HSEQ_Inspection inspection, bool readyForExport)
        {
            // The change is made on a copy attached to a new context, so only the state is written
            // and the caller's object and context stay untouched.
            var inspSelfImit = inspection.CreateSelfImitator(true) as HSEQ_Inspection;
            inspSelfImit.AttachEntityToNewContext(null, true);
            if (readyForExport)
            {
                // State 1 means ready for export on the ship, and state 0 means created or back in
                // edit.
                inspSelfImit.InspState = 1;
            }
            else
            {
                inspSelfImit.InspState = 0;                
            }
            inspSelfImit.Save();
        }

        /// <summary>
        /// Промяна на състоянието на инспекцията като "приключена" без преглед на данните.
        /// </summary>
        /// <param name="inspection"></param>        
        public static void SaveClosedInspectionState(HSEQ_Inspection inspection)
        {
            var inspSelfImit = inspection.CreateSelfImitator(true) as HSEQ_Inspection;
            inspSelfImit.AttachEntityToNewContext(null, true);

            // State 2 closes the inspection; closed inspections appear only in the history lists,
            // never in the open ones.
            inspSelfImit.InspState = 2;           

            inspSelfImit.Save();
        }

        /// <summary>
        /// Заредждане на списъка с присъединени файлове. В противен случай - се зарежда празен списък FileList.
        /// </summary>
        /// <param name="useForEditInCurrentContext">Дали обекта ще се ползва в текущия му контекст.
        /// true - да, в текущия контекст. При constant=true, като има смени се записват при вика му SaveInTransact(context) с контекста на обекта. При constant=false, за да са записани смените, трябва да се вика Save().
        /// false - обектите ще бъдат заредени в отделен контекст и трябва да се пазят през FileInfo.Save()</param>
        /// <param name="needLoadChangeInfo">Указва дали да се зареди информация за евентуални промени след експорт</param>
        /// <returns>Връща true, ако е успешно заредждането, което означава, че през река "entity" е валиден обект.
        /// Връща false, ако не е могло да се зареди записа. Напр. за вновь създаден обект, за който няма приложени или записани файловете към него.</returns>
        public bool LoadFiles(bool useForEditInCurrentContext, bool needLoadChangeInfo = false)
        {
            // This returns false for a record that has not been saved yet (Id of 0 or less), or
            // when editing in the current context is asked for but the object has none. FileList
            // is then left unchanged.
            if ((Id <= 0) || (useForEditInCurrentContext && (_currentContext == null)))
                return false;

            List<HSEQ_InspectionFileInfo> list = new List<HSEQ_InspectionFileInfo>();
            var context = useForEditInCurrentContext ? _currentContext : MainContext.CreateCurrentContext();
            
            var dtFileSet = from f in context.hseq_Inspection_Files
                            where f.IdInspection == Id
                            select new { file = f.pms_FileInfo, 
                                chInfo = needLoadChangeInfo ? f.pms_FileInfo.C_ChangeInfo : null };
            foreach (var item in dtFileSet)
            {
                // Files bound to the context are saved with the inspection; detached files have to
                // be saved one by one.
                HSEQ_InspectionFileInfo fileInfo = useForEditInCurrentContext ?
                    new HSEQ_InspectionFileInfo(item.file, context) : new HSEQ_InspectionFileInfo(item.file);
                list.Add(fileInfo);
            }

            FileList = list;

            // A context created only for this read is disposed here, while the object's own
            // context is kept.
            if (!useForEditInCurrentContext)
                context.Dispose();

            return true;
        }
    }
}
