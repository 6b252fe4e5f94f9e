/*
 * Wraps one ch_HoursJournalRecord row: each property reads from the wrapped entity, and each
 * setter except Id writes to it and raises a change notification. The static helpers read records
 * for a person or a group of people within a day range. Those helpers keep a record only if one of
 * its person's ch_PersonTerms covers that record's day. AddComplex saves a new record inside a
 * transaction. The context changes are accepted only after that transaction completes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DBServices.EDM;
using System.Linq;
using System;
using System.Linq.Expressions;

namespace DBServices.CrewHours
{
    public class CH_HoursJournalRecord : ChangingEntity<ch_HoursJournalRecord>
    {
        /// <summary>
        /// Every constructor passes this set name to the ChangingEntity base.
        /// </summary>
        internal static string EntitySetName
        {
            get { return "ch_HoursJournalRecords"; }
        }
        internal static string EntityName
        {
            get { return "ch_HoursJournalRecord"; }
        }

        #region common properties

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

        public int IdPerson
        {
            get
            {
                return _entity.IdPerson;
            }
            set
            {
                _entity.IdPerson = value;
                RaisePropertyChanged(() => IdPerson);
            }
        }

        public DateTime Day
        {
            get
            {
                return _entity.Day;
            }
            set
            {
                _entity.Day = value;
                RaisePropertyChanged(() => Day);
            }
        }

        public string Value
        {
            get
            {
                return _entity.Value;
            }
            set
            {
                _entity.Value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        public string Comments
        {
            get
            {
                return _entity.Comments;
            }
            set
            {
                _entity.Comments = value;
                RaisePropertyChanged(() => Comments);
            }
        }

        /// <summary>
        /// A new object is built on each read, with Manager.Ship, ExportImportType.OneWay and
        /// canBeManagedByTlo set to true.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                var manager = ChangingEntitySpecificity.Manager.Ship;
                var exportImportType = ChangingEntitySpecificity.ExportImportType.OneWay;
                var canBeManagedByTlo = true;
                return new ChangingEntitySpecificity(manager, exportImportType, canBeManagedByTlo);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.HoursJournalRecord; }
        }
        #endregion

        #region Конструкторы

        public CH_HoursJournalRecord()
            : base(EntitySetName)
        {

        }

        public CH_HoursJournalRecord(int id)
            : base(EntitySetName, id)
        {

        }

        protected CH_HoursJournalRecord(ch_HoursJournalRecord entity)
            : base(EntitySetName, entity)
        {

        }

        protected CH_HoursJournalRecord(ch_HoursJournalRecord entity, MainContext context)
            : base(EntitySetName, entity, context)
        {

        }

        #endregion


        /// <summary>
        /// Opens its own context. Single throws if no row, or more than one row, has this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.ch_HoursJournalRecords.Single(item => item.Id == id);
        }

        /// <summary>
        /// Returns a new instance made with the parameterless constructor, which holds none of this
        /// record's data.
        /// </summary>
        internal override ChangingEntity<ch_HoursJournalRecord> GetNewChangingIC_EntityObject()
        {
            return new CH_HoursJournalRecord();
        }

        /// <summary>
        /// Both ends of the day range are inclusive, and the results are ordered by day. A term
        /// counts if it starts on or before the record's day and its DateTo is null or on or after
        /// that day. With a term covering days 1 to 10, a record on day 10 is kept and one on day
        /// 11 is dropped.
        /// </summary>
        protected internal static List<ch_HoursJournalRecord> getAllForPersonByPeriod(int idPerson, DateTime dayFrom, DateTime dayTo, MainContext context = null)
        {
            var Context = context == null ? MainEntity.CreateCurrentContext() : context;

            var query = from item in Context.ch_HoursJournalRecords
                        .Where(item => item.IdPerson == idPerson)
                        .Where(item => item.Day >= dayFrom && item.Day <= dayTo)
                        where Context.ch_PersonTerms.Where(t => t.IdPerson == idPerson)
                                .Where(t => t.DateFrom <= item.Day)
                                .Where(t => t.DateTo == default(DateTime?) || t.DateTo >= item.Day).Any()
                        orderby item.Day
                        select item;

            var result = query.ToList<ch_HoursJournalRecord>();
            // A context opened here is disposed here, while a context passed in by the caller is
            // left open for the caller.
            if (context == null) Context.Dispose();
            return result;
        }

        /// <summary>
        /// The results are not ordered, unlike the single-person version. An empty list makes
        /// Contains match nothing, so the result is empty.
        /// </summary>
        protected internal static List<ch_HoursJournalRecord> getAllForPersonsByPeriod(List<int> idPersons, DateTime dayFrom, DateTime dayTo, MainContext context = null)
        {
            var Context = context == null ? MainEntity.CreateCurrentContext() : context;
            
            var query = Context.ch_HoursJournalRecords
                .Where(item => item.Day >= dayFrom && item.Day <= dayTo);
            // A one-element list is matched with plain equality instead of Contains.
            if (idPersons.Count == 1) query = query.Where(item => item.IdPerson == idPersons[0]);
            else query = query.Where(item => idPersons.Contains(item.IdPerson));
            // Each record is checked against the terms of its own person, not against one fixed
            // id.
            query = from item in query
                    where Context.ch_PersonTerms.Where(t => t.IdPerson == item.IdPerson)
                            .Where(t => t.DateFrom <= item.Day)
                            .Where(t => t.DateTo == default(DateTime?) || t.DateTo >= item.Day).Any()
                        select item;

            var result = query.ToList<ch_HoursJournalRecord>();
            if (context == null) Context.Dispose();
            return result;
        }

        /// <summary>
        /// Returns every record for the person with no day range and no term filter. Each row is
        /// wrapped through the protected entity constructor before the context is disposed.
        /// </summary>
        internal static ObservableCollection<CH_HoursJournalRecord> GetAllForPerson(int idPerson)
        {
            var entities = new ObservableCollection<CH_HoursJournalRecord>();

            using (var Context = MainEntity.CreateCurrentContext())
            {
                var query = Context.ch_HoursJournalRecords.Where(item => item.IdPerson == idPerson);
                foreach (var entity in query)
                {
                    entities.Add(new CH_HoursJournalRecord(entity));
                }
            }

            return entities;
        }

        public override void AddComplex()
        {
            // AddInTransact fills UsedContexts with each context it touches, so this method can
            // accept or dispose them afterwards.
            using (var trans = dbEntity.CreateTransaction())
            {
                var UsedContexts = new List<UsedContext>();
                try
                {
                    AddInTransact(ref UsedContexts);

                    // The transaction is completed before AcceptAllChanges, so the contexts are
                    // marked unchanged only after the transaction has been marked complete.
                    trans.Complete();
                    foreach (UsedContext UsedContext in UsedContexts)
                    {
                        UsedContext.Context.AcceptAllChanges();
                    }
                }
                catch (Exception ex)
                {
                    // When the add fails, each collected context is disposed on request and the
                    // exception is thrown again.
                    foreach (UsedContext UsedContext in UsedContexts)
                    {
                        UsedContext.DisposeContextOnRequest();
                    }
                    throw ex;
                }

                // This step is reached only if the add succeeded, because any failure rethrows out
                // of the catch block.
                ChangeInfo.AttachEntityToNewContext(_currentContext);
            }
        }

        /// <summary>
        /// Returns the Value text, which is null when Value is unset.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
