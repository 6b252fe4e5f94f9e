/*
 * Wraps one stored inspection-plan record (ship, inspection name, planned date and optional actual
 * date) and lists a ship's plans for one calendar year. The property setters write straight into
 * the underlying record and raise no change notifications. InspectionName builds its wrapper
 * lazily from the record's navigation property. loadEntityById reads through the instance's
 * context. GetAllForShip opens and disposes its own context and hands back wrappers built from the
 * rows it read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;

namespace DBServices.HSEQ
{
    public class HSEQ_InspectionPlan : MainEntity<hseq_InspectionPlan>
    {
        #region Параметры
        internal static string EntitySetName { get { return "hseq_InspectionPlans"; } }
        internal static string EntityName { get { return "hseq_InspectionPlan"; } }
        #endregion

        #region Данные
        public override Int32 Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public Int32 IdInspectionName
        {
            get { return _entity.IdInspectionName; }
            set
            {
                _entity.IdInspectionName = value;
            }
        }
        public Int32 IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
            }
        }
        public DateTime PlanDate
        {
            get { return _entity.PlanDate; }
            set
            {
                _entity.PlanDate = value;
            }
        }
        public DateTime? FactDate
        {
            get { return _entity.FactDate; }
            set
            {
                _entity.FactDate = value;
            }
        }
        /// <summary>
        /// Cached wrapper for the inspection-name record; it stays null until the getter first
        /// finds a loaded navigation object.
        /// </summary>
        private HSEQ_InspectionName _InspectionName;
        public HSEQ_InspectionName InspectionName
        {
            get
            {
                // Builds the wrapper once and reuses it; if the record has no loaded inspection
                // name, this returns null and tries again on the next call.
                if (_InspectionName == null && _entity.hseq_InspectionName != null)
                    _InspectionName = new HSEQ_InspectionName(_entity.hseq_InspectionName);
                return _InspectionName;
            }
            set
            {
                // Only replaces the cached wrapper; IdInspectionName and the record's navigation
                // property are left as they were.
                _InspectionName = value;
            }
        }
        #endregion

        #region Поведение
        #region Системное
        public HSEQ_InspectionPlan() : base() { }
        public HSEQ_InspectionPlan(Int32 id) : base(id) { }

        internal HSEQ_InspectionPlan(hseq_InspectionPlan entity) : base(entity) { }
        internal HSEQ_InspectionPlan(hseq_InspectionPlan entity, MainContext context) : base(entity, context, false) { }

        protected override void loadEntityById(Int32 id)
        {
            // First throws InvalidOperationException when no row has this id, so callers must pass
            // an existing id.
            _entity = _context
                .hseq_InspectionPlans
                .Where(item => item.Id == id)
                .First();
        }
        internal override MainEntity<hseq_InspectionPlan> GetNewMainEntityObject()
        {
            return new HSEQ_InspectionPlan();
        }
        #endregion

        #region Список

        public static List<HSEQ_InspectionPlan> GetAllForShip(int inspNameId, int shipId, int year)
        {
            List<HSEQ_InspectionPlan> entities = new List<HSEQ_InspectionPlan>();

            // Both bounds are at midnight, so the filter takes PlanDate from 1 January 00:00
            // through 31 December 00:00 of the given year; a year outside 1 to 9999 makes the
            // DateTime constructor throw ArgumentOutOfRangeException.
            DateTime from = new DateTime(year, 1, 1);
            DateTime to = new DateTime(year, 12, 31);
            List<hseq_InspectionPlan> list;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // The three filters are combined with AND, so a row must match the ship, the
                // inspection name and the year; if none match, the method returns an empty list.
                list = context.hseq_InspectionPlans
                    .Where(i => i.IdShip == shipId)
                    .Where(i => i.IdInspectionName == inspNameId)
                    .Where(i => i.PlanDate >= from && i.PlanDate <= to)
                    .ToList();
                // Wrappers are built with the one-argument constructor while the context is still
                // open, and the context is disposed when the using block ends.
                foreach (hseq_InspectionPlan en in list)
                    entities.Add(new HSEQ_InspectionPlan(en));
            }
            return entities;
        }

        #endregion

        #endregion

    }
}
