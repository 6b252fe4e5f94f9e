/*
 * Wraps a ch_PersonGraph row, which ties a person term to a mode and carries a string value, as a
 * change-notifying entity, and provides static lookups by person term, by term and mode, or by
 * person and day. Setters write straight into the underlying entity and then raise a property
 * change. Mode is built lazily from the entity's navigation reference. The lookups open their own
 * context when none is supplied and dispose it once results are materialized, so the returned rows
 * are used after their context is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Objects.SqlClient;
using BaseLib;
using System.Collections.ObjectModel;

namespace DBServices.CrewHours
{
    public class CH_PersonGraph : ChangingEntity<ch_PersonGraph>, IGraphMode
    {
        #region ch_PersonGraph Table Persistence
        internal static string EntitySetName { get { return "ch_PersonGraphs"; } }
        internal static string EntityName { get { return "ch_PersonGraph"; } }
        #endregion

        #region Properties
        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public int IdPersonTerm
        {
            get { return _entity.IdPersonTerm; }
            set { _entity.IdPersonTerm = value; RaisePropertyChanged(() => IdPersonTerm); }
        }
        public int IdMode
        {
            get { return _entity.IdMode; }
            set { _entity.IdMode = value; RaisePropertyChanged(() => IdMode); }
        }
        public string Value
        {
            get { return _entity.Value; }
            set { _entity.Value = value; RaisePropertyChanged(() => Value); }
        }
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is built on every read, so callers never share one
                // instance.
                return new ChangingEntitySpecificity(
                    ChangingEntitySpecificity.Manager.Ship,
                    ChangingEntitySpecificity.ExportImportType.OneWay,
                    true);
            }
        }
        #endregion

        #region Navigational Properties
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.PersonGraph; } }
        private CH_Mode _Mode;
        public CH_Mode Mode
        {
            get
            {
                // The wrapper is created only once the navigation reference is loaded. Until then
                // the getter returns null, and it tries again on each later read.
                if ((_Mode == null) && (_entity.ch_ModeReference.IsLoaded))
                    _Mode = new CH_Mode(_entity.ch_Mode);
                return _Mode;
            }
            set
            {
                // Only the cached wrapper is replaced. Neither IdMode nor the entity's own
                // navigation property changes.
                _Mode = value;
                RaisePropertyChanged(() => Mode);
            }
        }
        #endregion

        #region Constructors

        public CH_PersonGraph() : base(EntitySetName) { }
        public CH_PersonGraph(int id) : base(EntitySetName, id) { }
        protected CH_PersonGraph(ch_PersonGraph entity) : base(EntitySetName, entity) { }
        protected CH_PersonGraph(ch_PersonGraph entity, MainContext context) : base(EntitySetName, entity, context) { }
        #endregion
        #region Attach/Detach

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Single throws when no row, or more than one row, has this id.
            _entity = _context.ch_PersonGraphs.Single(item => item.Id == id);
        }
        internal override ChangingEntity<ch_PersonGraph> GetNewChangingIC_EntityObject()
        {
            return new CH_PersonGraph();
        }

        #endregion
        #region static methods
        protected internal static List<ch_PersonGraph> getAllForPersonTerm(int idPersonTerm, MainContext context = null)
        {
            // A context supplied by the caller stays owned by the caller and is not disposed here.
            // Only a context created locally is disposed after ToList has run the query.
            var c = context == null ? MainEntity.CreateCurrentContext() : context;
            // Rows are ordered by the mode's Num, with IdMode breaking ties between modes that
            // share a Num.
            var res = c.ch_PersonGraphs.Where(item => item.IdPersonTerm == idPersonTerm).OrderBy(item => item.ch_Mode.Num).ThenBy(item => item.IdMode).ToList();
            if (context == null)
                c.Dispose();
            return res;
        }
        protected internal static ch_PersonGraph getForPersonTermForMode(int idPersonTerm, int idMode)
        {
            using (MainContext con = MainEntity.CreateCurrentContext())
            {
                ch_PersonGraph res =
                    con.ch_PersonGraphs.Where(item => item.IdPersonTerm == idPersonTerm).Where(item => item.IdMode == idMode).SingleOrDefault();
                return res;
            }
        }
        protected internal static ch_PersonGraph getForPersonOnDay(int idPerson, int? idShip, DateTime day)
        {
            using (MainContext Context = MainEntity.CreateCurrentContext())
            {
                // The subquery picks a term of the person that covers the day, where a null DateTo
                // counts as open-ended. It has no ordering, so if several terms overlap the day,
                // which one is used is not fixed.
                IQueryable<ch_PersonGraph> q = Context.ch_PersonGraphs.Where(item => item.IdPersonTerm == Context.ch_PersonTerms.Where(t => t.IdPerson == idPerson).Where(t => t.DateFrom <= day).
                                                                                                   Where(t => t.DateTo == null || t.DateTo >= day).Select(t => t.Id).
                                                                                                   FirstOrDefault());
                // Without a ship, the mode comes from any ship's usage record for that day. With a
                // ship, only that ship's record is used.
                if (idShip == null)
                {
                    q = q.Where(item => item.IdMode == Context.ch_ModeUsedInDays.Where(m => m.Day == day).Select(m => m.IdMode).FirstOrDefault());
                }
                else
                {
                    q = q.Where(item => item.IdMode == Context.ch_ModeUsedInDays.Where(m => m.IdShip == idShip).Where(m => m.Day == day).Select(m => m.IdMode).FirstOrDefault());
                }
                // Yields null when nothing matches, and throws when more than one graph row
                // matches.
                var q2=q.SingleOrDefault();
                return q2;
            }
        }
       
        public static ObservableCollection<CH_PersonGraph> GetAllForPersonTerm(int idPersonTerm)
        {
            var res = new ObservableCollection<CH_PersonGraph>();
            // Each detached row is wrapped through the protected entity constructor into its own
            // CH_PersonGraph.
            foreach (var e in getAllForPersonTerm(idPersonTerm))
            {
                res.Add(new CH_PersonGraph(e));
            }
            return res;
        }
        #endregion
        #region Additional
        public override string ToString()
        {
            // Value is returned as stored, so this can be null.
            return Value;
        }
        #endregion
    }
}
