/*
 * Wraps one dated period of a person as a change-tracked entity, with an optional collection of
 * CH_PersonGraph records that belong to the period. A record loaded by id keeps its MainContext in
 * _context. The static list and lookup queries open their own context, dispose it, and wrap the
 * rows they read. Add, save and delete run inside a caller's transaction and carry the graph
 * records along with the period. Two queries find the period that covers a given date and any
 * other period of the same person that overlaps this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using System.Data;
using System.Data.Objects;
using System.Collections.ObjectModel;

using DBServices.UsualEntity;


namespace DBServices.CrewHours
{
    public class CH_PersonTerm : ChangingEntity<ch_PersonTerm>
    {
        /// <summary>
        /// Passed to every base constructor below.
        /// </summary>
        internal static string EntitySetName { get { return "ch_PersonTerms"; } }
        internal static string EntityName { get { return "ch_PersonTerm"; } }

      
        /// <summary>
        /// Персоналия
        /// </summary>
        public int IdPerson { get { return _entity.IdPerson; } set { _entity.IdPerson = value; this.RaisePropertyChanged(() => this.IdPerson); } }        

        /// <summary>
        /// Дата с
        /// </summary>
        public DateTime DateFrom { get { return _entity.DateFrom; } set { _entity.DateFrom = value; this.RaisePropertyChanged(() => this.DateFrom); } }

        /// <summary>
        /// Дата по
        /// </summary>
        public DateTime? DateTo { get { return _entity.DateTo; } set { _entity.DateTo = value; this.RaisePropertyChanged(() => this.DateTo); } }

        /// <summary>
        /// гр-ки рачоего времени, относящиеся к данному плану
        /// </summary>
        ObservableCollection<CH_PersonGraph> _GraphList;

        public ObservableCollection<CH_PersonGraph> GraphList
        {
            get { return _GraphList; }
            set { _GraphList = value; this.RaisePropertyChanged(() => this.GraphList); }
        }

        #region Implement base class        

        /// <summary>
        /// A new descriptor is built on each read: ship-side manager with one-way export/import.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity
        {
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.PersonTerm; }
        }        
      

        #endregion

     
        /// <summary>
        /// Creates a new, not yet stored period.
        /// </summary>
        public CH_PersonTerm() : base(EntitySetName) { }

        /// <summary>
        /// Creates a period for an existing row, identified by its key.
        /// </summary>
        public CH_PersonTerm(int id): base(EntitySetName,id){}

        /// <summary>
        /// Wraps a row that has already been read, as the static loaders below do.
        /// </summary>
        protected internal CH_PersonTerm(ch_PersonTerm entity) : base(EntitySetName,entity) { }

        #region Fill entity

        protected override void createContextAndEntity(int id)
        {
                _context = MainEntity.CreateCurrentContext();
                // Include loads the change-info record together with the row. Single throws if no
                // row, or more than one row, has this id.
                _entity = _context.ch_PersonTerms.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        internal override ChangingEntity<ch_PersonTerm> GetNewChangingIC_EntityObject()
        {
            return new CH_PersonTerm();
        }

        protected internal static List<ch_PersonTerm> getAllForPerson(int idPerson)
        {
            List<ch_PersonTerm> resultList;
            
            using (MainContext context =MainEntity.CreateCurrentContext())
            {
                var ch_PersonTerm = context.ch_PersonTerms;
                // Rows come back newest first by DateFrom. The context is disposed before
                // returning, so the rows are no longer tracked by it.
                resultList = ch_PersonTerm.Where(item => item.IdPerson == idPerson).OrderByDescending(item=>item.DateFrom).ToList();
            }

            return resultList;
        }

        #endregion

        #region Save to database

        /// <summary>
        /// Добавляет новую запись в БД в рамках транзакции
        /// </summary>        
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // Each graph is stamped with Id only after the base add, so it takes the value that
            // call leaves in Id.
            base.AddInTransact(ref listUsedContext);
            if (GraphList!=null)
                foreach (CH_PersonGraph personGraph in GraphList)
                {
                    personGraph.IdPersonTerm = Id;
                    personGraph.AddInTransact(ref listUsedContext);
                }
        }

        /// <summary>
        /// Сохраняет данные записи в БД в рамках транзакции
        /// </summary>
        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            bool result = base.SaveInTransact(ref listUsedContext);
            if (GraphList!=null)
                foreach (CH_PersonGraph personGraph in GraphList.Where(g => g.Id == 0))
                {
                    personGraph.IdPersonTerm = Id;
                    personGraph.AddInTransact(ref listUsedContext);
                    // Any added graph forces a true result, even when the base save reported no
                    // change.
                    result = true;
                }                            
            return result;
        }       

        /// <summary>
        /// Удаляет запись из БД в рамках транзакции
        /// </summary>
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Graphs are reloaded from the database by Id instead of being taken from GraphList,
            // so stored graphs that are absent in memory are removed too. They are deleted before
            // the period itself, children first.
            List<CH_PersonGraph> lstGraph = CH_PersonGraph.GetAllForPersonTerm(this.Id).ToList();
            new MainEntityManager<CH_PersonGraph>().DeleteEntityListInTransact(lstGraph, ref listUsedContext);

            base.DeleteInTransact(ref listUsedContext);
        }

        #endregion

        #region Load

        /// <summary>
        /// Keeps the newest-first order of getAllForPerson and returns an empty collection when the
        /// person has no periods. GraphList is left unset on each item.
        /// </summary>
        internal static ObservableCollection<CH_PersonTerm> GetAllForPerson(int personId) 
        {
            ObservableCollection<CH_PersonTerm> result = new ObservableCollection<CH_PersonTerm>();
            List<ch_PersonTerm> lstPersonTerm = getAllForPerson(personId);
            foreach (ch_PersonTerm pt in lstPersonTerm)
            { 
                result.Add(new CH_PersonTerm(pt));
            }
            return result;
        }

        /// <summary>
        /// Получить период из БД по датам
        /// </summary>
        /// <param name="personId"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static CH_PersonTerm GetActualPeriodForDateByPerson(int personId, DateTime date)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
             
                // A period with no end date (DateTo null) counts as open-ended. SingleOrDefault
                // throws if two stored periods cover the date.
                ch_PersonTerm personTerm = context.ch_PersonTerms.Where(item => item.IdPerson == personId).
                    Where(item => item.DateFrom <= date).Where(item => item.DateTo == null || item.DateTo >= date).
                    SingleOrDefault();
                // Both bounds are inclusive: a period from day 10 to day 20 matches a date on day
                // 20.
                if (personTerm!=null)
                    return new CH_PersonTerm(personTerm);
                return null;
            }
        }
        /// <summary>
        /// Two periods overlap when the other's end is null or not before this DateFrom, and this
        /// DateTo is null or not before the other's start. Sharing a single boundary day counts as
        /// overlap. The earliest-starting overlapping period is returned, or null if there is none.
        /// </summary>
        public CH_PersonTerm GetAnyPersonTermWitchIntersectWithThis()
        {
           
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<ch_PersonTerm> last = context.ch_PersonTerms;
                // A stored record (Id > 0) is excluded from its own check; an unsaved record is
                // compared against all rows of the person.
                if(Id>0)
                    last = last.Where(item => item.Id != Id);

                var last2 = last.Where(item => item.IdPerson == IdPerson).Where(item => item.DateTo == null || item.DateTo >= DateFrom);
                // DateTo here is this instance's value, so the null test means this period is
                // open-ended.
                var last3 = last2.Where(item => DateTo == null || DateTo >= item.DateFrom);
                var last4 = last3.OrderBy(item => item.DateFrom).FirstOrDefault();
                if (last4 != null)
                    return new CH_PersonTerm(last4);
                return null;
            }
        }        
        #endregion


    }
}
