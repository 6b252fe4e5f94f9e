/*
 * Wraps one contract or service-term record of a person, a period from DateFrom to an optional
 * DateTo, where a null DateTo means the period is still open. The static queries open their own
 * short-lived context, read the rows into memory and wrap them, so the objects they return hold no
 * context. The overlap searches treat both ends of a period as inclusive. Transactional add, save
 * and delete extend the base steps to the person's graph records (CH_PersonGraph), which point
 * back to the term through IdPersonTerm.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using DBServices.EDM;
using BaseLib;
using DBServices.CrewHours;
using System.Collections.ObjectModel;

namespace DBServices.UsualEntity
{
    /// <summary>Класс, работающий со сроками контракта/вступления в должность сотрудников</summary>
    public class PersonServiceTime : ChangingEntity<C_PersonServiceTime>
    {

        #region Поля
        /// <summary>
        /// Graph records to be stored with this term; when it is null, the add and save overrides
        /// skip the graph step.
        /// </summary>
        private ObservableCollection<CH_PersonGraph> _GraphList;

        #endregion Поля

        #region Внутренние свойства
        /// <summary>
        /// The entity set and entity type names as strings, in the same form this class passes to
        /// Include for other entities, such as ChangeInfoRecord.EntityName.
        /// </summary>
        internal static string EntitySetName { get { return "C_PersonServiceTimes"; } }
        internal static string EntityName { get { return "C_PersonServiceTime"; } }
        #endregion Внутренние свойства

        #region Свойства
        /// <summary>ИД сотрудника</summary>
        public int IdPerson { get { return _entity.IdPerson; } set { _entity.IdPerson = value; RaisePropertyChanged(() => IdPerson); } }

        /// <summary>Начало периода действия по контракту</summary>
        public DateTime DateFrom { get { return _entity.DateFrom; } set { _entity.DateFrom = value; RaisePropertyChanged(() => DateFrom); } }

        /// <summary>Конец периода действия по контракту</summary>
        public DateTime? DateTo { get { return _entity.DateTo; } set { _entity.DateTo = value; RaisePropertyChanged(() => DateTo); } }

        public ObservableCollection<CH_PersonGraph> GraphList { get { return _GraphList; } set { _GraphList = value; RaisePropertyChanged(() => GraphList); } }

        #endregion Свойства

        #region Переопределенные и перекрытые методы

        public override ChangingEntitySpecificity Specificity
        {
            // Marks the term as handled on the ship side, with one-way export/import.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.PersonServiceTime; } }
        #endregion Переопределенные и перекрытые методы

        #region Конструкторы
        public PersonServiceTime() : base() { }
        public PersonServiceTime(int id) : base(id) { }
        protected internal PersonServiceTime(C_PersonServiceTime entity) : base (entity) { }
        internal PersonServiceTime(C_PersonServiceTime entity, MainContext context) : base(entity, context) { }
        #endregion Конструкторы

        #region Методы

        /// <summary>
        /// Reads through the instance's existing context and loads the change-info record eagerly;
        /// Single throws when no row has this id.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            _entity = _context.C_PersonServiceTimes.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        internal override ChangingEntity<C_PersonServiceTime> GetNewChangingIC_EntityObject()
        {
            return new PersonServiceTime();
        }

        /// <summary>
        /// Returns the raw rows of one person, newest DateFrom first, or an empty list if the
        /// person has none. ToList runs inside the using block because the context is disposed on
        /// leaving it.
        /// </summary>
        protected internal static List<C_PersonServiceTime> getAllForPerson (int idPerson)
        {
            List<C_PersonServiceTime> res;
            using (var cnt = MainContext.CreateCurrentContext())
            {
                var allList = cnt.C_PersonServiceTimes;
                res = allList.Where(item => item.IdPerson == idPerson).OrderByDescending(item => item.DateFrom).ToList();
            }
            return res;
        }

        
        #endregion Методы

        #region Внутренние методы
        #region Вставка/обновление данных и контекста БД

        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // The base add runs first, so Id is read only after the term itself has been added.
            // Each graph is then tied to the term through IdPersonTerm and added into the same
            // list of used contexts.
            base.AddInTransact(ref listUsedContext);
            if (GraphList != null)
                foreach (var graph in GraphList)
                {
                    graph.IdPersonTerm = Id;
                    graph.AddInTransact(ref listUsedContext);
                }
        }

        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            bool isRes = true;
            bool isSaved = base.SaveInTransact(ref listUsedContext);
            // Only graphs with Id 0, which are not yet stored, are added here; graphs that already
            // exist are not touched.
            if (GraphList != null)
                foreach (var graph in GraphList.Where(g => g.Id == 0))
                {
                    graph.IdPersonTerm = Id;
                    graph.AddInTransact(ref listUsedContext);
                    isSaved |= isRes;
                }

            return isSaved;
        }
        #endregion Вставка/обновление данных и контекста БД

        #region Удаление

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Unless DisallowEQUIPAGE is set, every graph record linked to this term is deleted,
            // with its own delete checks, before the term itself, all in the same list of used
            // contexts.
            if (!AppManager.CommonInfo.DisallowEQUIPAGE)
            {
                var allIntersectedGraphList = CH_PersonGraph.GetAllForPersonTerm(Id).ToList();
                new MainEntityManager<ch_PersonGraph, CH_PersonGraph>().DeleteEntityListWithCheckingForDeleteInTransact(allIntersectedGraphList, ref listUsedContext);
            }
            base.DeleteInTransact(ref listUsedContext);
        }

        #endregion Удаление

        #endregion Внутренние методы

        #region Статические методы

        public static List<PersonServiceTime> GetAllForPerson(int personId)
        {
            var res = new List<PersonServiceTime>();
            foreach (var item in getAllForPerson(personId)) res.Add(new PersonServiceTime(item));
            return res;
        }

        /// <summary>Получить актуальный период для сотрудника на определённую дату</summary>
        public static PersonServiceTime GetActualPeriodForDateByPerson (int personId, DateTime date)
        {
            // Finds the period that covers the date, with both ends inclusive and a null DateTo
            // open-ended: for a date on day 10, a term starting on day 10 with no end matches.
            // SingleOrDefault throws if two terms cover the date and returns null if none does.
            using (var cnt = MainContext.CreateCurrentContext())
            {
                var allItemList = cnt.C_PersonServiceTimes.Where(item => item.IdPerson == personId).Where(item => item.DateFrom <= date)
                                        .Where(item => item.DateTo == null || item.DateTo >= date);
                var entity = allItemList.SingleOrDefault();
                if (entity != null) return new PersonServiceTime(entity);
            }
            return null;
        }

        /// <summary>Узнать, есть ли среди <u>других записей</u> записи, которые частично или полностью перекрываются данной записью</summary>
        public PersonServiceTime GetAnyPersonTermWitchIntersectWithThis ()
        {
            // Two inclusive periods overlap when the other one does not end before this one starts
            // and this one does not end before the other starts. Example: this term runs from day
            // 1 to day 10 and another starts on day 10; both conditions hold, so it counts. Of all
            // matches, the one with the earliest DateFrom is returned, or null if there is none.
            using (var cnt = MainContext.CreateCurrentContext())
            {
                IQueryable<C_PersonServiceTime> allItemList = cnt.C_PersonServiceTimes;
                // A new, unsaved term has Id 0, so nothing is excluded and every stored term of
                // the person is checked.
                if (Id > 0) allItemList = allItemList.Where(item => item.Id != Id);
                var entity = allItemList.Where(item => item.IdPerson == IdPerson).Where(item => item.DateTo == null || item.DateTo >= DateFrom)
                                        .Where(item => DateTo == null || DateTo >= item.DateFrom).OrderBy(item => item.DateFrom).FirstOrDefault();
                if (entity != null) return new PersonServiceTime(entity);
            }
            return null;
        }

        /// <summary>Узнать, есть ли среди <u>других записей</u> записи, которые частично или полностью перекрываются данной записью, при этом персона, для которой указана запись - имеет требуемый ранг</summary>
        /// <param name="rankId">ИД ранга - если null, берётся текущий ранг текущей персоны</param>
        public PersonServiceTime GetTermWitchIntersectWithThisByPersonRank(int? rankId = null)
        {
            using (var cnt = MainContext.CreateCurrentContext())
            {
                // Without rankId, the rank is read from the term's person; Single throws if no
                // person row has IdPerson. The search then covers the terms of every person with
                // that rank, not only those of this person.
                int currentRank = rankId.HasValue ? rankId.Value : cnt.C_Persons.Single(item => item.Id == IdPerson).IdRank;
                var allItemList = cnt.C_PersonServiceTimes.Include(Person.EntityName).Where(item => item.C_Person.IdRank == currentRank);
                if (Id > 0) allItemList = allItemList.Where(item => item.Id != Id);
                var entity = allItemList.Where(item => item.DateTo == null || item.DateTo >= DateFrom)
                                        .Where(item => DateTo == null || DateTo >= item.DateFrom).OrderBy(item => item.DateFrom).FirstOrDefault();
                if (entity != null) return new PersonServiceTime(entity);
            }
            return null;
        }

        public void DeleteWithImitatorAndCreateRemoveCommandForCompany()
        {
            // The deletion and the removal command are issued on the imitator that
            // CreateSelfImitator returns, not on this instance.
            PersonServiceTime imitator = CreateSelfImitator(false) as PersonServiceTime;
            imitator.DeleteAndCreateRemoveCommandForCompany();
        }

        #endregion Статические методы
    }
}
