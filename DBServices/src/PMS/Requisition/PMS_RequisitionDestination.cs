/*
 * Wraps a pms_RequisitionDestination directory entry, which has a name and an active flag. Its
 * specificity marks it as managed by the company, exported one way and not logged. Static and
 * instance helpers list the active destinations sorted by name and deactivate a destination by
 * saving a separate imitator object. They also report whether any requisition still refers to a
 * destination.
 */
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Collections.Generic;
using System.Linq;

namespace DBServices.PMS.Requisition
{
    public class PMS_RequisitionDestination : ChangingEntity<pms_RequisitionDestination>
    {
        internal static string EntitySetName { get { return "pms_RequisitionDestinations"; } }
        internal static string EntityName { get { return "pms_RequisitionDestination"; } }
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public bool IsActive
        {
            get { return _entity.IsActive; }
            set
            {
                _entity.IsActive = value;
                RaisePropertyChanged(() => IsActive);
            }
        }

        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is built on every read, so instances should be compared
                // by their values, not by reference.
                return new ChangingEntitySpecificity(
                    manager: ChangingEntitySpecificity.Manager.Company,
                    exportImport: ChangingEntitySpecificity.ExportImportType.OneWay,
                    needDoLog: false);
            }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.Directory; } }

        public PMS_RequisitionDestination()
        {

        }

        public PMS_RequisitionDestination(int id)
            : base(id)
        {

        }

        internal PMS_RequisitionDestination(pms_RequisitionDestination entity)
            : base(entity)
        {

        }

        internal PMS_RequisitionDestination(pms_RequisitionDestination entity, MainContext context)
            : base(entity, context)
        {

        }

        protected override void loadEntityById(int id)
        {
            // Include eager-loads the related data named by ChangeInfoRecord.EntityName together
            // with the row; Single throws if the id does not exist.
            _entity = _context.pms_RequisitionDestinations
                .Include(ChangeInfoRecord.EntityName)
                .Single(item => item.Id == id);
        }

        internal override ChangingEntity<pms_RequisitionDestination> GetNewChangingIC_EntityObject()
        {
            return new PMS_RequisitionDestination();
        }

        public static List<PMS_RequisitionDestination> GetAllActive()
        {
            List<PMS_RequisitionDestination> res = new List<PMS_RequisitionDestination>();
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Filtering and ordering by Name happen in the query; each wrapper holds an entity
                // from a context disposed when the using block ends.
                foreach (var item in context.pms_RequisitionDestinations.Where(i => i.IsActive).OrderBy(i => i.Name))
                    res.Add(new PMS_RequisitionDestination(item));
            }
            return res;
        }

        public override string ToString()
        {
            // Returns Name as it stands, which is null if no name was set.
            return Name;
        }

        public bool SetUnActive()
        {
            // The flag is cleared on the object from CreateSelfImitator(true), not on this
            // instance; the `as` cast yields null if that object is not a
            // PMS_RequisitionDestination.
            PMS_RequisitionDestination imitator = CreateSelfImitator(true) as PMS_RequisitionDestination;
            // The imitator is attached to a new context before the change so that SaveComplex
            // saves it there; its result is returned as the method's result.
            imitator.AttachEntityToNewContext(null, true);
            imitator.IsActive = false;
            return imitator.SaveComplex();
        }

        public bool IsUsedInReq()
        {
            int id = 0;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Only the Id column is fetched; FirstOrDefault gives 0 when no requisition uses
                // this destination, which the check below treats as unused.
                id = context.pms_Requisitions.Where(item => item.IdRequisitionDestination == Id)
                    .Select(item => item.Id)
                    .FirstOrDefault();
            }
            return id > 0;
        }
    }
}
