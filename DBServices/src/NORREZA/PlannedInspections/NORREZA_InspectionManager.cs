/*
 * Maps an InspectionCategory to one of three planned-inspection classes (company, inner fleet,
 * outer fleet) and forwards creation and query calls to the matching class. An instance holds one
 * new inspection object of the chosen kind, created either from a category or as a fresh object
 * carrying the Id of an existing inspection. The static methods switch on the category and return
 * that class's collection, and return null for any other category. GetInspCategory and GetCategory
 * work the other way, from a concrete inspection object back to its category and then to the
 * broader Category value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DBServices.UsualEntity;
using DBServices.EDM;

namespace DBServices.NORREZA.PlannedInspections
{
    public class NORREZA_InspectionManager
    {
        /// <summary>
        /// Stays null when the category given to a constructor is not one of the three handled
        /// kinds, so callers must check it before use.
        /// </summary>
        NORREZA_IPlannedInspection _inspection;
        public NORREZA_IPlannedInspection Inspection { get { return _inspection; } }

        InspectionCategory _category;
        public InspectionCategory Category { get { return _category; } }


        /// <summary>
        /// Builds an empty inspection of the requested kind. Passing InspectionCategory.None leaves
        /// Inspection null while Category still records None.
        /// </summary>
        public NORREZA_InspectionManager(InspectionCategory category)
        {
            _category = category;
            switch (_category)
            {
                case InspectionCategory.Company: _inspection = new NORREZA_InspectionCompany(); break;
                case InspectionCategory.FlotInner: _inspection = new NORREZA_InspectionFlotInner(); break;
                case InspectionCategory.FlotOuter: _inspection = new NORREZA_InspectionFlotOuter(); break;
                default: _inspection = null; break;
            }
        }
        /// <summary>
        /// Creates a new object of the same concrete type as inspCopyFrom, seeded only with its Id.
        /// The type is found through GetInspCategory, so it uses exact type matching.
        /// </summary>
        public NORREZA_InspectionManager(NORREZA_IPlannedInspection inspCopyFrom)
        {
            _category = GetInspCategory(inspCopyFrom);
            switch (_category)
            {
                case InspectionCategory.Company: _inspection = new NORREZA_InspectionCompany(inspCopyFrom.Id); break;
                case InspectionCategory.FlotInner: _inspection = new NORREZA_InspectionFlotInner(inspCopyFrom.Id); break;
                // Only the outer-fleet kind also takes the ship id, read through IdShip.Value, so
                // the source inspection must carry a ship id here.
                case InspectionCategory.FlotOuter: _inspection = new NORREZA_InspectionFlotOuter(inspCopyFrom.Id, inspCopyFrom.IdShip.Value); break;
                default: _inspection = null; break;
            }
        }

        /// <summary>
        /// Callers get null rather than an empty collection for None or any unhandled category. The
        /// same holds for every category switch below.
        /// </summary>
        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActual(InspectionCategory category)
        {
            switch (category)
            {
                case InspectionCategory.Company: return NORREZA_InspectionCompany.GetAllActual();
                case InspectionCategory.FlotInner: return NORREZA_InspectionFlotInner.GetAllActual();
                case InspectionCategory.FlotOuter: return NORREZA_InspectionFlotOuter.GetAllActual();
                default: return null;
            }
        }

        public static ObservableCollection<NORREZA_IPlannedInspection> GetScheduled(InspectionCategory category,  DateTime dateFrom, DateTime dateTo)
        {
            switch (category)
            {
                case InspectionCategory.Company: return NORREZA_InspectionCompany.GetScheduled(dateFrom, dateTo);
                case InspectionCategory.FlotInner: return NORREZA_InspectionFlotInner.GetScheduled(dateFrom, dateTo);
                case InspectionCategory.FlotOuter: return NORREZA_InspectionFlotOuter.GetScheduled(dateFrom, dateTo);
                default: return null;
            }
        }

        public static ObservableCollection<NORREZA_IPlannedInspection> GetAllActualForShipAndInspector(InspectionCategory category, Ship ship, NORREZA_Inspector inspector)
        {
            switch (category)
            {
                // Company inspections are filtered by inspector alone; the ship argument is not
                // passed on for this category.
                case InspectionCategory.Company: return NORREZA_InspectionCompany.GetAllActualForInspector(inspector);
                case InspectionCategory.FlotInner: return NORREZA_InspectionFlotInner.GetAllActualForShipAndInspector(ship, inspector);
                case InspectionCategory.FlotOuter: return NORREZA_InspectionFlotOuter.GetAllActualForShipAndInspector(ship, inspector);              
                default: return null;
            }
        }


        public static ObservableCollection<NORREZA_IPlannedInspection> GetWithStatusExpired(InspectionCategory category, DateTime dateFrom, DateTime dateTo)
        {
            switch (category)
            {
                case InspectionCategory.Company: return NORREZA_InspectionCompany.GetWithStatusExpired(dateFrom, dateTo);
                case InspectionCategory.FlotInner: return NORREZA_InspectionFlotInner.GetWithStatusExpired(dateFrom, dateTo);
                case InspectionCategory.FlotOuter: return NORREZA_InspectionFlotOuter.GetWithStatusExpired(dateFrom, dateTo);
                default: return null;
            }
        }

        public static ObservableCollection<NORREZA_IPlannedInspection> GetWithStatusRequiredAttention(InspectionCategory category, DateTime dateFrom, DateTime dateTo)
        {
            switch (category)
            {
                case InspectionCategory.Company: return NORREZA_InspectionCompany.GetWithStatusRequiredAttention(dateFrom, dateTo);
                case InspectionCategory.FlotInner: return NORREZA_InspectionFlotInner.GetWithStatusRequiredAttention(dateFrom, dateTo);
                case InspectionCategory.FlotOuter: return NORREZA_InspectionFlotOuter.GetWithStatusRequiredAttention(dateFrom, dateTo);
                default: return null;
            }
        }

        /// <summary>
        /// Joins the inner-fleet and outer-fleet results for the same ships and period into one
        /// list, with the highest Result first. Company inspections are not queried.
        /// </summary>
        public static List<NORREZA_IPlannedInspection>  GetSireCompanyForShips(List<Ship> shipList, DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> innerList = NORREZA_InspectionFlotInner.GetSireCompanyForShips(shipList, dateFrom, dateTo);
            ObservableCollection<NORREZA_IPlannedInspection> outerList = NORREZA_InspectionFlotOuter.GetSireCompanyForShips(shipList, dateFrom, dateTo);
            return innerList.Concat(outerList).OrderByDescending(item => item.Result).ToList();
        }

        public static List<NORREZA_IPlannedInspection> GetSireCompanyForShipsOrderByInspector(List<Ship> shipList, DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<NORREZA_IPlannedInspection> innerList = NORREZA_InspectionFlotInner.GetSireCompanyForShips(shipList, dateFrom, dateTo);
            ObservableCollection<NORREZA_IPlannedInspection> outerList = NORREZA_InspectionFlotOuter.GetSireCompanyForShips(shipList, dateFrom, dateTo);
            // Groups the merged list alphabetically by inspector name, then by descending Result
            // within each inspector. An item with a null Inspector would fail here.
            return innerList.Concat(outerList).OrderBy(item => item.Inspector.Name).ThenByDescending(item => item.Result).ToList();
        }

        public static ObservableCollection<NORREZA_IPlannedInspection> GetClosed(InspectionCategory category, DateTime dateFrom, DateTime dateTo)
        {
            switch (category)
            {
                case InspectionCategory.Company: return NORREZA_InspectionCompany.GetClosed(dateFrom, dateTo);
                case InspectionCategory.FlotInner: return NORREZA_InspectionFlotInner.GetClosed(dateFrom, dateTo);
                case InspectionCategory.FlotOuter: return NORREZA_InspectionFlotOuter.GetClosed(dateFrom, dateTo);
                default: return null;
            }
        }

        /// <summary>
        /// Only inner-fleet inspections are loaded in full, through the supplied context. Company,
        /// outer-fleet and unrecognised inspections all return null.
        /// </summary>
        public static NORREZA_IPlannedInspection GetFullInspection(NORREZA_IPlannedInspection Inspection, MainContext Context)
        {
            InspectionCategory category = GetInspCategory(Inspection);
            switch (category)            
            {
                case InspectionCategory.Company: return null;
                case InspectionCategory.FlotInner: return NORREZA_InspectionFlotInner.GetFullInspection(Inspection.Id, Context);
            }
            return null;
        }

        /// <summary>
        /// Compares exact runtime types, so a subclass of one of these three classes yields None. A
        /// null argument throws at GetType.
        /// </summary>
        public static InspectionCategory GetInspCategory(NORREZA_IPlannedInspection insp)
        {
            if (insp.GetType() == typeof(NORREZA_InspectionCompany)) return InspectionCategory.Company;
            else if (insp.GetType() == typeof(NORREZA_InspectionFlotInner)) return InspectionCategory.FlotInner;
            else if (insp.GetType() == typeof(NORREZA_InspectionFlotOuter)) return InspectionCategory.FlotOuter;
            return InspectionCategory.None;
        }

        public static Category GetCategory(NORREZA_IPlannedInspection insp)
        {
            return GetCategory(GetInspCategory(insp));
        }
        /// <summary>
        /// Both fleet kinds collapse to Category.Flot. None, or any value not listed, maps to
        /// Category.All.
        /// </summary>
        public static Category GetCategory(InspectionCategory inspCategory)
        {
            switch (inspCategory)
            {
                case InspectionCategory.Company: return DBServices.Category.Company;
                case InspectionCategory.FlotInner: return DBServices.Category.Flot;
                case InspectionCategory.FlotOuter: return DBServices.Category.Flot;
            }
            return DBServices.Category.All;
        }
    }
}
