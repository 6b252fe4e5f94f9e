/*
 * Defines two change-tracked entities, inspection names and inspectors, both company-managed and
 * exported one way. Each maps its properties straight onto its EF entity and loads by id with the
 * change-info record included. Each also offers static queries that open a context, wrap the
 * results, and dispose the context before returning. Inspection names add queries for the active
 * list, the yearly plan and usage, plus a deactivation that saves a copy. Inspectors have a
 * name-sorted list and a usage check.
 */
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;

using BaseLib;

using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.PMS;

namespace DBServices.HSEQ
{
    public class HSEQ_InspectionName : ChangingEntity<hseq_InspectionName>
    {
        #region CLASS SPESIFIC
        internal static string EntitySetName { get { return "hseq_InspectionNames"; } }
        internal static string EntityName { get { return "hseq_InspectionName"; } }
        //******************************Original fields*********************
        public string Name { get { return _entity.Name; } set { _entity.Name = value; } }
        /// <summary>
        /// Stored as int. The cast back does no range check, so a stored number outside the enum
        /// comes through as an unnamed enum value.
        /// </summary>
        public InspectionType Type { get { return (InspectionType)_entity.Type; } set { _entity.Type = (int)value; } }
        public bool IsSIRE { get { return _entity.IsSIRE; } set { _entity.IsSIRE = value; } }
        public bool IsFlotInspection { get { return _entity.IsFlotInspection; } set { _entity.IsFlotInspection = value; } }
        public bool IsShowInPlan { get { return _entity.IsShowInPlan; } set { _entity.IsShowInPlan = value; } }
        public bool IsActive { get { return _entity.IsActive; } set { _entity.IsActive = value; } }
        #endregion

        #region REALIZATION OF ABSTRACT MEMBERS
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // Company-managed with one-way export. The third flag is false here, while
                // HSEQ_InspectionFileInfo passes true.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                                                     ChangingEntitySpecificity.ExportImportType.OneWay,
                                                     false);
            }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.hseq_InspectionName; } }
        #endregion

        #region CONSTRUCTORS
        public HSEQ_InspectionName() : base() { }
        public HSEQ_InspectionName(int id) : base(id) { }
        internal HSEQ_InspectionName(hseq_InspectionName entity) : base(entity) { }
        internal HSEQ_InspectionName(hseq_InspectionName entity, MainContext context) : base(entity, context) { }
        #endregion

        #region REALIZATION OF ABSTRACT METHODS
        protected override void loadEntityById(int id)
        {
            // The include fetches the change-info record in the same query. First throws if no row
            // has this id.
            _entity = _context.hseq_InspectionNames.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }
        internal override ChangingEntity<hseq_InspectionName> GetNewChangingIC_EntityObject()
        {
            return new HSEQ_InspectionName();
        }
        #endregion

        #region SPESIFIC METHODS
        public static List<HSEQ_InspectionName> GetAllActiveByType(bool isForFlot)
        {
            List<HSEQ_InspectionName> retval = new List<HSEQ_InspectionName>();
            List<hseq_InspectionName> entityList;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // isForFlot must equal IsFlotInspection, so true and false give disjoint lists.
                // Both contain only active names, ordered by name.
                entityList = context.hseq_InspectionNames.Where(i => i.IsActive)
                                                         .Where(i => i.IsFlotInspection == isForFlot)
                                                         .OrderBy(i => i.Name)
                                                         .ToList(); 
                // Wrapped with the constructor that takes no context, because this context is
                // disposed when the using block ends.
                foreach (hseq_InspectionName item in entityList)
                    retval.Add(new HSEQ_InspectionName(item));
            }
            return retval;
        }

        public static List<HSEQ_InspectionName> GetForPlan(int year)
        {
            List<HSEQ_InspectionName> retval = new List<HSEQ_InspectionName>();
            List<hseq_InspectionName> entityList;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // A name is included if IsShowInPlan is set or if any of its plans is dated in the
                // requested year. For example, a name with IsShowInPlan false but one plan in that
                // year is included. The result is unsorted and is not filtered by IsActive.
                entityList = context.hseq_InspectionNames.Where(i => i.IsShowInPlan ||
                                                                     i.hseq_InspectionPlans.Where(p => p.PlanDate.Year == year)
                                                                                           .Any())
                                                         .ToList();
                foreach (hseq_InspectionName item in entityList)
                    retval.Add(new HSEQ_InspectionName(item));
            }
            return retval;
        }

        public static bool IfInspectionOrPlanWithSameNameExist(int inspectionNameId)
        {
            bool retval;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // The || short-circuits, so inspections are queried only when no plan references
                // the name.
                retval = context.hseq_InspectionPlans.Where(p => p.IdInspectionName == inspectionNameId) 
                                                     .Any() ||
                         context.hseq_Inspections.Where(insp => insp.IdInspectionName == inspectionNameId)
                                                 .Any();
            }
            return retval;
        }

        /// <summary>
        /// Works on a copy made with all simple properties and attached through
        /// AttachEntityToNewContext(null, true). Only the copy's IsActive and IsShowInPlan are
        /// changed before saving, so this instance still shows its old values.
        /// </summary>
        public bool MakeUnActive()
        {
            HSEQ_InspectionName clone = CreateSelfImitator(true) as HSEQ_InspectionName;
            clone.AttachEntityToNewContext(null, true);
            clone.IsActive = false;
            clone.IsShowInPlan = false;
            return clone.Save();
        }
        #endregion
    }

    public class HSEQ_Inspector : ChangingEntity<hseq_Inspector>
    {
        #region CLASS SPESIFIC
        internal static string EntitySetName { get { return "hseq_Inspectors"; } }
        internal static string EntityName { get { return "hseq_Inspector"; } }
        #region ORIGINAL FIELDS
        public string Name { get { return _entity.Name; } set { _entity.Name = value; } }
        public string Email { get { return _entity.Email; } set { _entity.Email = value; } }
        public string Tel { get { return _entity.Tel; } set { _entity.Tel = value; } }
        public string Info { get { return _entity.Info; } set { _entity.Info = value; } }
        #endregion
        #endregion

        #region REALIZATION OF ABSTRACT MEMBERS
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                                                     ChangingEntitySpecificity.ExportImportType.OneWay,
                                                     false);
            }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.hseq_Inspector; } }
        #endregion

        #region CONSTRUCTORS
        public HSEQ_Inspector() : base() { }
        public HSEQ_Inspector(int id) : base(id) { }
        internal HSEQ_Inspector(hseq_Inspector entity) : base(entity) { }
        internal HSEQ_Inspector(hseq_Inspector entity, MainContext context) : base(entity, context) { }
        #endregion

        #region REALIZATION OF ABSTRACT METHODS
        protected override void loadEntityById(int id)
        {
            _entity = _context.hseq_Inspectors.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }
        internal override ChangingEntity<hseq_Inspector> GetNewChangingIC_EntityObject()
        {
            return new HSEQ_Inspector();
        }
        #endregion

        #region SPESIFIC METHODS
        /// <summary>
        /// Returns every inspector ordered by name; there is no filter on any field.
        /// </summary>
        public static List<HSEQ_Inspector> GetAll()
        {
            List<HSEQ_Inspector> retval = new List<HSEQ_Inspector>();
            List<hseq_Inspector> entityList;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                entityList = context.hseq_Inspectors.OrderBy(i => i.Name)
                                                    .ToList();
                foreach (hseq_Inspector item in entityList)
                    retval.Add(new HSEQ_Inspector(item));
            }
            return retval;
        }

        public static bool IfInspectorUsedInInspections(int inspectorId)
        {
            bool retval;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // True when at least one inspection references the inspector. Plans are not
                // checked here, unlike IfInspectionOrPlanWithSameNameExist.
                retval = context.hseq_Inspections.Where(p => p.IdInspector == inspectorId)
                                                 .Any();
            }
            return retval;
        }
        #endregion
    }
}
