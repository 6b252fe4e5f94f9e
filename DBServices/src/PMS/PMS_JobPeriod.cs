using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;
using System;

namespace DBServices.PMS
{
    public class PMS_JobPeriod : PMS_EntityObeyTemplate<pms_JobPeriod>, PMS_ICouldHaveOldCopy
    {
        private PMS_TJobPeriod _TJobPeriod;
        private PMS_Object_Counter _RefObject_Counter;
        private PMS_Job _Job;
        private ChangeInfoRecord _ChangeInfo;
        private PMS_JobDatePeriod _CalendarPeriodBySelf;
        private PMS_JobDateNotification _CalendarNotificationBySelf;

        /// <summary>
        /// Имя сущности
        /// </summary>
        internal static string EntitySetName { get { return "pms_JobPeriods"; } }

        internal static string EntityName { get { return "pms_JobPeriod"; } }

        #region Свойства пришедшые из Entity

        /// <summary>
        /// Id работы которая использует данный наработчик.(Данное свойство нужо для того чтобы не было нулных ссылок.
        /// Поетому, наверна, лучше, если инициализация данного свойства происходит с созданием объекта.)
        /// </summary>
        public int IdJob
        {
            get { return _entity.IdJob; }
            set
            {
                this._entity.IdJob = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdJob"));
            }
        }
        /// <summary>
        /// Id наработчика(счетчика) непосредственно используемого работой.
        /// Но если периор является календарным тогда это свойство будет не задано.(null)
        /// </summary>
        public int? IdObjCounter
        {
            get { return _entity.IdObjCounter; }
            set
            {
                this._entity.IdObjCounter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdObjCounter"));
            }
        }
        /// <summary>
        /// Id шаблона периода,(может быть не задано(null)), если оно не равно null,
        /// тогда все остальные свойства которые могут быть заданными, но не заданы у данного, будут браться из свойства RefPeriodTemplate.
        /// </summary>
        public int? IdTJobPeriod
        {
            get { return _entity.IdTJobPeriod; }
            set
            {
                this._entity.IdTJobPeriod = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdTJobPeriod"));
            }
        }
        /// <summary>
        /// Хранит значение периода только если оно принадлежит этому объекту непосредственно(т.е. не берется из шаблонного периода)
        /// </summary>
        public Decimal? PeriodBySelf
        {
            get { return _entity.Period; }
            set
            {
                this._entity.Period = value;
                RaisePropertyChanged(() => PeriodBySelf);
            }
        }
        /// <summary>
        /// Хранит значение календарного периода только если он принадлежит этому объекту непосредственно(т.е. не берется из шаблонного периода)
        /// </summary>
        public PMS_JobDatePeriod CalendarPeriodBySelf 
        {
            get
            {
                // Created lazily and only for calendar periods, so a counter period returns null
                // here and callers must check IsCalendarPeriod before dereferencing.
                if (_CalendarPeriodBySelf == null && IsCalendarPeriod)
                    _CalendarPeriodBySelf = new PMS_JobDatePeriod(_entity);
                return _CalendarPeriodBySelf;
            }
            set
            {
                _CalendarPeriodBySelf = value;
                RaisePropertyChanged(() => CalendarPeriodBySelf);
            }
        }
        /// <summary>
        /// Хранит значение периода уведомения только если оно принадлежит этому объекту непосредственно(т.е. не берется из шаблонного периода)
        /// </summary>
        public PMS_JobDateNotification CalendarNotificationBySelf
        {
            get
            {
                if (_CalendarNotificationBySelf == null && IsCalendarPeriod)
                    _CalendarNotificationBySelf = new PMS_JobDateNotification(_entity);
                return _CalendarNotificationBySelf;
            }
            set 
            {
                _CalendarNotificationBySelf = value;
                RaisePropertyChanged(() => CalendarNotificationBySelf);
            }
        }
        /// <summary>
        /// Хранит значение периода уведомления, только если оно принадлежит этому объекту непосредственно(т.е. не берется из шаблонного периода)
        /// </summary>
        public Decimal? NotificationBySelf 
        {
            get { return _entity.Notification; }
            set 
            {
                _entity.Notification = value;
                RaisePropertyChanged(() => NotificationBySelf);
            }
        }
        /// <summary>
        /// используеться ли шаблон периода.
        /// Если, используеться шаблон, тогда все данные берутся из него, и данный объект служит только указателем на данный шаблонный период
        /// </summary>
        public override bool IsUseTemplate { get { return IdTJobPeriod.HasValue; } }

        #endregion

        #region Вспомогалельные свойства (используемые, когда период является календарным периодом)

        /// <summary>
        /// Является ли данный период обьекта календарным
        /// </summary>
        public bool IsCalendarPeriod { get { return !IdObjCounter.HasValue && _RefObject_Counter == null; } }

        #endregion

        #region Свойства обьединяющие в себе работу со свойствами *BySelf и Шаблонным периодом

        /// <summary>
        /// Строка периода, если не используеться шаблонный период тогда берется
        /// значение из свойства PeriodBySelf, если же используеться шаблонный период,
        /// тогда берется значение из Шаблонного периода.
        /// </summary>
        public decimal? Period
        {
            // When a template is used and the job has no own value for a counter period, the
            // template's Period is returned; a calendar period always returns PeriodBySelf,
            // because calendar values are read through CalendarPeriod instead.
            get { return IsCalendarPeriod || PeriodBySelf != null || !IsUseTemplate ? PeriodBySelf : TJobPeriod.Period; }
            set
            {
                PeriodBySelf = value;
                RaisePropertyChanged(() => Period);
            }
        }
        /// <summary>
        /// Календарный период, если не используеться шаблонный период, тогда будет браться значение из свойства CalendarPeriodBySelf
        /// в противном случае будет браться значение из шаблонного периода.
        /// </summary>
        public PMS_JobDatePeriod CalendarPeriod
        {
            get 
            {
                // The template's calendar period is used only when the job's own calendar value is
                // null, so a partly filled own value still wins over the template.
                return IsCalendarPeriod && IsUseTemplate && CalendarPeriodBySelf.IsValueNull() ? TJobPeriod.CalendarPeriod : CalendarPeriodBySelf;
            }
        }
        /// <summary>
        /// Строка уведомлениея, если не используеться шаблонный период тогда берется
        /// значение из свойства NotificationBySelf, если же используеться шаблонный период,
        /// тогда берется значение из Шаблонного периода.
        /// </summary>
        public decimal? Notification
        {
            get { return IsCalendarPeriod || NotificationBySelf != null || !IsUseTemplate ? NotificationBySelf : TJobPeriod.Notification; }
            set
            {
                NotificationBySelf = value;
                RaisePropertyChanged(() => Notification);
            }
        }
        /// <summary>
        /// Календарный период для уведомления, если не используеться шаблонный период, тогда будет браться значение из свойства CalendarNotificationBySelf
        /// в противном случае будет браться значение из шаблонного периода.
        /// </summary>
        public PMS_JobDateNotification CalendarNotification
        {
            get
            {
                return IsCalendarPeriod && IsUseTemplate && CalendarNotificationBySelf.IsValueNull() ? TJobPeriod.CalendarNotification : CalendarNotificationBySelf;
            }
        }
        /// <summary>
        /// Специальная единица измерения выбраного счетчика
        /// </summary>
        public SpecialUnitValue? SpecialUnit { get { return RefObject_Counter == null ? (SpecialUnitValue?)null : RefObject_Counter.CounterType.SpecialUnit; } }

        #endregion

        #region Свойства пришедшие из Ref... (ссылки)

        /// <summary>
        /// ShablonPeriod, на который указывает данный период
        /// </summary>
        public override PMS_TEntity TEntity { get { return TJobPeriod; } }
        public PMS_TJobPeriod TJobPeriod
        {
            get
            {
                // Wrapped only when the reference was loaded by the query (Include), otherwise
                // this returns null even though IdTJobPeriod is set; Period and Notification then
                // throw on a template-backed period.
                if (_TJobPeriod == null && IsUseTemplate && _entity.pms_TJobPeriodReference.IsLoaded)
                    _TJobPeriod = new PMS_TJobPeriod(_entity.pms_TJobPeriod);
                return _TJobPeriod;
            }
            set
            {
                _TJobPeriod = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TJobPeriod"));
            }
        }
        /// <summary>
        /// Наработчик(счетчик), который используется работой данного периода
        /// </summary>
        public PMS_Object_Counter RefObject_Counter
        {
            get
            {
                // Checked before the loaded flag so a calendar period never builds a counter
                // wrapper.
                if (_RefObject_Counter == null && !IsCalendarPeriod && _entity.pms_Object_CounterReference.IsLoaded)
                    _RefObject_Counter = new PMS_Object_Counter(_entity.pms_Object_Counter);
                return _RefObject_Counter;
            }
            set
            {
                _RefObject_Counter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RefObject_Counter"));
            }
        }
        /// <summary>
        /// работа, которой принадлежит данный период
        /// </summary>
        public PMS_Job Job
        {
            get
            {
                // Returns null unless pms_Job was included in the query or the property was
                // assigned.
                if (_Job == null && _entity.pms_JobReference.IsLoaded)
                    _Job = new PMS_Job(_entity.pms_Job);
                return _Job;
            }
            set 
            {
                _Job = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Job"));
            }
        }
        
        #endregion

        /// <summary>
        /// Указывает какой этот обьект тип(работа, деталь, механизм, агрегат)
        /// </summary>
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.JobPeriod; } }

        #region конструкторы

        public PMS_JobPeriod()
            : base(PMS_JobPeriod.EntitySetName)
        {
            _entity = new pms_JobPeriod();
        }

        /// <summary>
        /// Нужен для выполнения методов static PMS_Job[] GetMyJobsForMyDetail(PMS_DetailType detailType)
        /// Данный конструктор не должен быть закрытым, т.к. это необходимо, чтобы было возможным
        /// 1)Добавления команд для объекта в "Отложенные команды."
        /// 2)Создания объекта при помощи new T().CreateEntity(id);
        /// </summary>
        /// <param name="id"></param>
        public PMS_JobPeriod(int id) : base(EntitySetName, id) { }

        /// <summary>
        /// Данная перегруска нужна для случаев когда из одного контекста необходимо
        /// добавить объект в другой(через свойство _entity).
        /// </summary>
        /// <param name="entity"></param>
        internal PMS_JobPeriod(pms_JobPeriod entity) : base(PMS_JobPeriod.EntitySetName, entity) { }

        /// <summary>
        /// Данная перегрузка необходима, чтобы обьект, в кототором загружены все важные свойства 
        /// перенести в другой контекст (через свойство _entity, _entity тоже должен быть загружен.
        /// ВАЖНО! даный конструктор отличается от предыдущего тем, что заменяет контекст обьекта или не делает этого, в зависимости от указанного контекста.)
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="context"></param>
        internal PMS_JobPeriod(pms_JobPeriod entity, MainContext context) : base(PMS_JobPeriod.EntitySetName, entity, context) { }
        
        /// <summary>
        /// При вызове данного конструктора Ссылка обьекта также будет связана с текущим контекстом, что значит, что
        /// 1) Добавление \ удаление обьекта не изменит текущего контекста,
        /// 2)Cохранение не повлияет на текущий контекст.
        /// Конструктор необходим для того чтобы добавлять обьект в контекст при торговле(когда обьект уже имеет id.)
        /// </summary>
        /// <param name="entity"></param>
        protected PMS_JobPeriod(EntityObject entity, MainContext context) : base(PMS_JobPeriod.EntitySetName, entity as pms_JobPeriod, context) { }
        
        /// <summary>
        /// Данный конструктор необходим для возможности добавления обьекта в контекст при торговле(когда обьект уже имеет id),
        /// однако заменяется контекст данного обьекта на текущий, поэтому текущий контекст также меняется, таким образом,
        /// при сохранении обьекта не будет происходить сохранение в брокере(например используется данный конструктор в TEntityObeyTemplateParameters.CreatePeriodsForTJob(sender, PMS_TJob tjob)) 
        /// </summary>
        /// <param name="entity"></param>
        protected PMS_JobPeriod(EntityObject entity) : base(PMS_JobPeriod.EntitySetName, entity as pms_JobPeriod) { }

        #endregion

        #region Override Функций.
        /// <summary>
        /// Создает контекст и Entity в соответствии с указаным id.
        /// </summary>
        /// <param name="id"></param>
        protected override void createContextAndEntity(int id) { _context = MainEntity.CreateCurrentContext(); _entity = _context.pms_JobPeriods.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).First(); }

        /// <summary>
        /// Позволяет создать обьект необходимого типа.(будет создаватся обьект одинакового типа с тем, с которого вызывают), данный метод необходим,
        /// когда необходимо создать обьект по данному типу., но неизвестно какой именно будет этот тип, поэтому в наследниках этот метод переопределяется
        /// и при этом он будет возвращать обьекты различных типов.
        /// </summary>
        /// <returns>новый обьект текущего типа</returns>
        public override T SelfConstructor<T>()
        {
            return new PMS_JobPeriod() as T;
        }
        #endregion

        /// <summary>
        /// Возвращает список всех периодов для определенной работы.
        /// </summary>
        /// <param name="job">Работа для которой необходимо возвратить список периодов</param>
        /// <returns>Список периодов</returns>
        protected static List<EntityObject> getAllForJob(PMS_Job job, bool withCountersInfo, MainContext context)
        {
            MainContext usedContext = context;
            if (usedContext == null)
                usedContext = MainEntity.CreateCurrentContext();
            var jobPeriodData = usedContext.pms_JobPeriods.Include(PMS_TJobPeriod.EntityName).Include(ChangeInfoRecord.EntityName);
            // Both branches order by counter type; rows without a counter sort by a null key, so
            // calendar periods end up grouped together.
            List<EntityObject> searchResults = withCountersInfo ? jobPeriodData.Include(PMS_Object_Counter.EntityName + "." + PMS_Counter.EntityName)
                                                                               .Include(PMS_Object_Counter.EntityName + "." + PMS_CounterType.EntityName)
                                                                               .Where(item => item.IdJob == job.Id).OrderBy(item => item.pms_Object_Counter.IdCounterType).ToList<EntityObject>()
                                                                : jobPeriodData.Include(PMS_Object_Counter.EntityName)
                                                                               .Where(item => item.IdJob == job.Id).OrderBy(item => item.pms_Object_Counter.IdCounterType).ToList<EntityObject>();
            // A context passed in by the caller is left open; only a context created here is
            // disposed, after ToList has already materialized the rows.
            if(context == null)
                usedContext.Dispose();
            return searchResults;
        }
        /// <summary>
        /// For a counter template the job needs its object's counter of that type; it is created
        /// when missing so the period never points at an absent counter.
        /// </summary>
        internal static void CreateAndAddPeriodForJobByTPeriodInTransact(PMS_TJobPeriod tPeriod, PMS_Job jobOwner, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            // The new period keeps no own values and only refers to the template, so all values
            // are read through TJobPeriod.
            PMS_JobPeriod newJobPeriod = new PMS_JobPeriod() { IdJob = jobOwner.Id, IdTJobPeriod = tPeriod.Id };
            if (!tPeriod.IsCalendarPeriod)
            {
                var objCounter = PMS_Object_Counter.GetByCounterTypeForObject(tPeriod.IdCounterType.Value, jobOwner.IdObject);
                if (objCounter == null)
                {
                    objCounter = new PMS_Object_Counter() { IdCounterType = tPeriod.IdCounterType.Value, IdObject = jobOwner.IdObject };
                    setChangeInfoForEntity(objCounter);
                    // The counter must be added first because its Id is assigned to the period
                    // below.
                    objCounter.AddInTransact(ref listUsedContext);
                }
                newJobPeriod.IdObjCounter = objCounter.Id;
            }
            setChangeInfoForEntity(newJobPeriod);
            newJobPeriod.AddInTransact(ref listUsedContext);
        }
        /// <summary>
        /// Триггерная функция, используемая при добавлении нового UsedTJob
        /// </summary>
        internal PMS_TJobPeriod CreateTJobPeriodForTJobBaseOnCurrentJobPeriodInTransact(PMS_TJob tJob, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            // Promotes this period's own values into a new template and then turns this period
            // into a reference to it; the order matters because the template must be saved to get
            // an Id.
            var tPeriod = new PMS_TJobPeriod() { IdTJob = tJob.Id };
            tPeriod.Period = this.PeriodBySelf; 
            if (this.IsCalendarPeriod) tPeriod.CalendarPeriod.CopyFrom(this.CalendarPeriodBySelf);
            tPeriod.Notification = this.NotificationBySelf;
            if (this.IsCalendarPeriod) tPeriod.CalendarNotification.CopyFrom(this.CalendarNotificationBySelf);
            // RefObject_Counter must be loaded for a counter period, otherwise this throws.
            tPeriod.IdCounterType = this.IsCalendarPeriod ? (int?)null : this.RefObject_Counter.IdCounterType;
            setChangeInfoForEntity(tPeriod);
            tPeriod.AddInTransact(ref listUsedContext);
            // The own values are cleared only after they have been copied, so the template is the
            // single source of the values afterwards.
            this.IdTJobPeriod = tPeriod.Id;
            this.PeriodBySelf = null;
            if (this.IsCalendarPeriod) this.CalendarPeriodBySelf.Clear();
            this.NotificationBySelf = null;
            if (this.IsCalendarPeriod) this.CalendarNotificationBySelf.Clear();
            updateChangeInfoForEntity(this, true);
            return tPeriod;
        }
        /// <summary>
        /// Метод, обеспечивающий заполнение полей всех свойств моделируемых полей
        /// в обьекте PMS_UsedTJob в соответствующие поля обьекта PMS_JobPeriod и очищающий свойства
        /// из группы моделируемых полей в обьекте PMS_UsedTJob, после чего самолично удаляет
        /// обьект PMS_UsedTJob из контекста. Данная триггерная функция вызывается при удалении
        /// обьекта PMS_UsedTJob.
        /// </summary>
        internal void FreeFromTempl()
        {
            // Reverse of turning a period into a template: the template's values become the job's
            // own before the link is removed, so the effective values stay the same. TJobPeriod
            // must be loaded, otherwise this throws.
            if (PeriodBySelf == null) PeriodBySelf = TJobPeriod.Period;
            if (IsCalendarPeriod && CalendarPeriodBySelf.IsValueEmpty())
            {
                // A fresh wrapper over the same entity is created before copying, so the
                // template's calendar value is written into this entity's fields.
                this.CalendarPeriodBySelf = new PMS_JobDatePeriod(_entity);
                this.CalendarPeriodBySelf.CopyFrom(TJobPeriod.CalendarPeriod);
            }
            if (NotificationBySelf == null) NotificationBySelf = TJobPeriod.Notification;
            if (IsCalendarPeriod && CalendarNotificationBySelf.IsValueEmpty())
            {
                this.CalendarNotificationBySelf = new PMS_JobDateNotification(_entity);
                this.CalendarNotificationBySelf.CopyFrom(TJobPeriod.CalendarNotification);
            }
            // Cleared last, because the copies above read through TJobPeriod, which returns null
            // once IdTJobPeriod is null.
            IdTJobPeriod = null;
        }
        internal static void FreePeriodsFromTemplInTransact(List<PMS_JobPeriod> periodsUsedTJob, PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, ref List<UsedContext> listUsedContext)
        {
            if (periodsUsedTJob.Count == 0) return;
            // All periods are assumed to share the first period's context; a single SaveChanges
            // then persists them, and the context is registered so the transaction can commit it
            // later.
            MainContext context = periodsUsedTJob[0]._currentContext;
            foreach (var pr in periodsUsedTJob)
            {
                pr.FreeFromTempl();
                updateChangeInfoForEntity(pr, true);
            }
            context.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        internal static void DeletePeriodListInTransact(List<PMS_JobPeriod> periodsForDeleting, ref List<UsedContext> listUsedContext)
        {
            if (periodsForDeleting.Count == 0) return;
            // Falls back to a new context when the first period has none; every removal is queued
            // in that one context before a single save.
            MainContext context = periodsForDeleting[0]._currentContext == null ? MainEntity.CreateCurrentContext() : periodsForDeleting[0]._currentContext;
            foreach (var jobPeriod in periodsForDeleting)
            {
                jobPeriod.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
            }
            context.SaveChanges(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
            listUsedContext.Add(new UsedContext(context, true));
        }

        internal static bool AddPeriodListInTransact(List<PMS_JobPeriod> periodsForAdding, ref List<UsedContext> listUsedContext)
        {
            // Returns false for an empty list so callers can tell that nothing was added.
            if (periodsForAdding.Count == 0)
                return false;

            foreach (var jobPeriod in periodsForAdding)
            {
                // The change record is saved first so its Id can be stored on the period before
                // the period itself is inserted.
                if (jobPeriod.ChangeInfo != null)
                {
                    jobPeriod.ChangeInfo.Add(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                    listUsedContext.Add(new UsedContext(jobPeriod.ChangeInfo._context, true));
                    jobPeriod.IdChangeInfo = jobPeriod.ChangeInfo.Id;
                }
                // An id of 0 is treated the same as null, meaning the counter object is not saved
                // yet.
                if ((jobPeriod.IdObjCounter == null || jobPeriod.IdObjCounter == 0) && jobPeriod.RefObject_Counter != null)
                {
                    // A positive Id means the counter already exists; otherwise it is inserted
                    // along with its change record before the period, so IdObjCounter gets a real
                    // key.
                    if (jobPeriod.RefObject_Counter.Id > 0)
                        jobPeriod.IdObjCounter = jobPeriod.RefObject_Counter.Id;
                    else
                    {
                        if (jobPeriod.RefObject_Counter.ChangeInfo != null)
                        {
                            jobPeriod.RefObject_Counter.ChangeInfo.Add(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                            listUsedContext.Add(new UsedContext(jobPeriod.RefObject_Counter.ChangeInfo._context, true));
                            jobPeriod.RefObject_Counter.IdChangeInfo = jobPeriod.RefObject_Counter.ChangeInfo.Id;
                        }
                        jobPeriod.RefObject_Counter.Add(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                        listUsedContext.Add(new UsedContext(jobPeriod.RefObject_Counter._context, true));
                        jobPeriod.IdObjCounter = jobPeriod.RefObject_Counter.Id;
                    }
                }
                jobPeriod.Add(System.Data.Objects.SaveOptions.DetectChangesBeforeSave);
                listUsedContext.Add(new UsedContext(jobPeriod._context, true));
            }
            return true;
        }

        /// <summary>
        /// With inCommonContext the periods stay attached to one shared context that the caller
        /// must dispose; without it they are detached, and the context is disposed here even when
        /// it was passed in.
        /// </summary>
        public static List<PMS_JobPeriod> GetForJob(PMS_Job job, bool loadTempl, bool loadObjCounter, bool inCommonContext, MainContext context = null)
        {
            if (context == null) context = MainEntity.CreateCurrentContext();
            List<PMS_JobPeriod> jobPeriodList = new List<PMS_JobPeriod>();
            var query = context.pms_JobPeriods.Include(ChangeInfoRecord.EntityName);
            if (loadTempl)
                query = query.Include(PMS_TJobPeriod.EntityName);
            if (loadObjCounter)
                query = query.Include(PMS_Object_Counter.EntityName);
            var pmsJobPeriodList = query.Where(item => item.IdJob == job.Id);
            foreach (var pmsJobPeriod in pmsJobPeriodList)            
                if(inCommonContext)
                    jobPeriodList.Add(new PMS_JobPeriod(pmsJobPeriod, context));
                else
                    jobPeriodList.Add(new PMS_JobPeriod(pmsJobPeriod));
            if(!inCommonContext)
                context.Dispose();
            return jobPeriodList;
        }
        /// <summary>
        /// Метод, возвращающий список периодов используемых определенным
        /// объектом-наработчиком. (Данный метод используется при проверке)
        /// </summary>
        /// <param name="objCounter"></param>
        /// <returns></returns>
        public static List<PMS_JobPeriod> GetForObjectCounter(PMS_Object_Counter objCounter)
        {
            using (var context = MainEntity.CreateCurrentContext())
            {
                List<PMS_JobPeriod> jobPeriodList = new List<PMS_JobPeriod>();
                // Without Includes, only the scalar fields are loaded and the reference properties
                // of the results stay null.
                var searchResult = context.pms_JobPeriods.Where(item => item.IdObjCounter == objCounter.Id);
                foreach (var pmsJobPeriod in searchResult)
                    jobPeriodList.Add(new PMS_JobPeriod(pmsJobPeriod));
                return jobPeriodList;
            }
        }
        public static List<PMS_JobPeriod> GetPeriodsUsedThisTPeriod(PMS_TJobPeriod tPeriod, bool loadJob, bool inCommonContext)
        {
            List<PMS_JobPeriod> list_PMS_JobPeriods = new List<PMS_JobPeriod>();
            MainContext context = MainEntity.CreateCurrentContext();
            var query = context.pms_JobPeriods.Include(ChangeInfoRecord.EntityName);
            if (loadJob)
                query = query.Include(PMS_Job.EntityName);
            var pmsJobPeriodList = query.Where(item => item.IdTJobPeriod == tPeriod.Id);
            foreach (var pmsJobPeriod in pmsJobPeriodList)
            {
                PMS_JobPeriod jobPeriod = inCommonContext ? new PMS_JobPeriod(pmsJobPeriod, context) : new PMS_JobPeriod(pmsJobPeriod);
                if(loadJob)
                    jobPeriod.Job = new PMS_Job(pmsJobPeriod.pms_Job);
                // The known template is assigned directly, so its reference does not need to be
                // loaded for Period and Notification to work.
                jobPeriod.TJobPeriod = tPeriod;
                list_PMS_JobPeriods.Add(jobPeriod);
            }
            if(!inCommonContext)
                context.Dispose();
            return list_PMS_JobPeriods;
        }
        /// <summary>
        /// Метод вызывающийся перед выполнением сохранения в случае использования шаблона,
        /// проверяет, если используеться шаблон, тогда сбрасывает все значения в Null, если они заданы.
        /// Также поступает с календарными свойствами, однако пытается сбросить значения которые 
        /// не null, так как null в бд не храняться
        /// </summary>
        public void ProcessingBeforSaving()
        {
            // Deleted entities are skipped so that no values are written into them.
            if (_entity.EntityState != System.Data.EntityState.Deleted)
            {
                // Without a template every value must be stored: nulls become 0 or defaults. For
                // example, a counter period with no notification saves Notification = 0.
                if (!IsUseTemplate)
                {
                    if (IsCalendarPeriod)
                    {
                        CalendarPeriodBySelf.SetDefaultValueInsteadNull();
                        CalendarNotificationBySelf.SetDefaultValueInsteadNull();
                    }
                    else
                    {
                        if (PeriodBySelf == null)
                        {
                            PeriodBySelf = (decimal)0;
                        }
                        if (NotificationBySelf == null)
                        {
                            NotificationBySelf = (decimal)0;
                        }
                    }
                }
                else
                {
                    // With a template, counter values are left as they are; calendar parts that
                    // hold a value get their null parts filled with defaults, because nulls are
                    // not stored for them in the database.
                    if (IsCalendarPeriod)
                    {
                        if (!CalendarPeriodBySelf.IsValueNull())
                            CalendarPeriodBySelf.SetDefaultValueInsteadNull();
                        if (!CalendarNotificationBySelf.IsValueNull())
                            CalendarNotificationBySelf.SetDefaultValueInsteadNull();
                    }
                }
            }
        }

        #region PMS_ICouldHaveOldCopy Members

        public PMS_IOldCopy GetCurrnetOldCopy()
        {
            return PMS_JobPeriod_OldCopy.GetOldCopy(this);
        }

        #endregion

        /// <summary>
        /// Перегрузка ToString с целью предоставления текста о периоде обьекта.
        /// </summary>
        public override string ToString()
        {
            // Shows only the job's own value, so a period read from a template gives an empty
            // string.
            return PeriodBySelf.ToString();
        }
    }
}
