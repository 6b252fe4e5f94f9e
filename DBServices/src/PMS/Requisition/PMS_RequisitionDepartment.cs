using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS.Requisition
{
    /// <summary>
    /// Wraps a company-managed requisition department record, which has a name and an active flag.
    /// It offers loading by id, a list of active departments sorted by name, and a way to
    /// deactivate a department by saving a copy in a new context.
    /// </summary>
    public class PMS_RequisitionDepartment : ChangingEntity<pms_RequisitionDepartment>
    {
        internal static string EntitySetName
        {
            get { return "pms_RequisitionDepartments"; }
        }

        internal static string EntityName
        {
            get { return "pms_RequisitionDepartment"; }
        }

        #region Direct access to properties of entity

        public string Name
        {
            get
            {
                return _entity.Name;
            }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public bool IsActive
        {
            get
            {
                return _entity.IsActive;
            }
            set
            {
                _entity.IsActive = value;
                RaisePropertyChanged(() => IsActive);
            }
        }
        #endregion

        /// <summary>
        /// A new object is built on each read: the company manages it, export/import is one-way,
        /// and the last option is false.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, 
                    ChangingEntitySpecificity.ExportImportType.OneWay, 
                    false);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Directory; }
        }

        #region Constructors

        public PMS_RequisitionDepartment()
            : base(EntitySetName) { }

        public PMS_RequisitionDepartment(int id)
            : base(EntitySetName, id) { }

        internal PMS_RequisitionDepartment(pms_RequisitionDepartment entity)
            : base(EntitySetName, entity) { }

        internal PMS_RequisitionDepartment(pms_RequisitionDepartment entity, MainContext context)
            : base(EntitySetName, entity, context) { }

        /// <summary>
        /// Single throws when no department has the given id. The change info is included so that
        /// it is loaded together with the record.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_RequisitionDepartments.Include(ChangeInfoRecord.EntityName)
                .Single(item => item.Id == id);
        }
        #endregion

        internal override ChangingEntity<pms_RequisitionDepartment> GetNewChangingIC_EntityObject()
        {
            return new PMS_RequisitionDepartment();
        }

        /// <summary>
        /// The query runs inside the using block, and the wrappers are built before the context is
        /// disposed. The result holds only active departments, sorted by Name.
        /// </summary>
        public static List<PMS_RequisitionDepartment> GetAllActive()
        {
            var list = new List<PMS_RequisitionDepartment>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                var eList = context.pms_RequisitionDepartments
                    .Where(i => i.IsActive)
                    .OrderBy(i => i.Name);
                foreach (var e in eList)
                    list.Add(new PMS_RequisitionDepartment(e));
            }
            return list;
        }

        /// <summary>
        /// Returns null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The flag is set and saved on a copy made by CreateSelfImitator and attached to a new
        /// context, not on this instance. The result of SaveComplex is returned.
        /// </summary>
        public bool SetUnActive()
        {
            var imitator = CreateSelfImitator() as PMS_RequisitionDepartment;
            imitator.AttachEntityToNewContext(null);
            imitator.IsActive = false;
            return imitator.SaveComplex();
        }
    }
}
