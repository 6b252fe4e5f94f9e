/*
 * Represents a store section as a ChangingEntity over an EDM pms_StoreSection record. Sections
 * form a tree through IdParent and belong to a ship through IdShip; sections whose IdShip is null
 * make up the company store. Setters write to the wrapped record and raise change notification
 * through a property expression. The static queries return sections ordered by name, while
 * SectionParent and SectionChildren stay empty until LoadParentSection, LoadFullPathSections or
 * LoadSubSection fills them. Specificity marks sections as managed on the ship side with one-way
 * export.
 */
using DBServices.UsualEntity;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

namespace DBServices.PMS
{
    public class PMS_StoreSection : ChangingEntity<EDM.pms_StoreSection>, PMS_INotRequiredAcceptByCompany, PMS_IIsOwnedByShip, PMS_ICanExportToCompany
    {
        #region Fields
        internal static string EntitySetName { get { return "pms_StoreSections"; } }
        internal static string EntityName { get { return "pms_StoreSection"; } }
        internal static string EntityNameParent { get { return "pms_StoreSectionParent"; } }
        private ChangeInfoRecord _ChangeInfo;

        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public int? IdParent
        {
            get { return _entity.IdParent; }
            set
            {
                _entity.IdParent = value;
                RaisePropertyChanged(() => IdParent);
            }
        }

        public int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }
        /// <summary>
        /// Fixed for the class and not read from the stored data.
        /// </summary>
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.StoreSection; }
        }

        /// <summary>
        /// Built on each read from the same three fixed values: managed by the ship, one-way
        /// export/import, and importable into this database.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                var manager = ChangingEntitySpecificity.Manager.Ship;
                var exportImportType = ChangingEntitySpecificity.ExportImportType.OneWay;
                var isCanBeImportToThisBase = true;
                return new ChangingEntitySpecificity(manager, exportImportType, isCanBeImportToThisBase);
            }
        }

        /// <summary>
        /// Plain properties not backed by the record: setting them stores nothing and raises no
        /// notification, and only the load methods below fill them.
        /// </summary>
        public PMS_StoreSection SectionParent
        {
            get;
            set;
        }

        public ObservableCollection<PMS_StoreSection> SectionChildren
        {
            get;
            set;
        }
        #endregion
        #region ClassConstructors
        public PMS_StoreSection() : base(EntitySetName) 
        {
            _entity = new EDM.pms_StoreSection();
        }

        public PMS_StoreSection(int id) : base(EntitySetName, id)
        {
        }

        internal PMS_StoreSection(EDM.pms_StoreSection entity) : base(EntitySetName, entity)
        {
        }

        internal PMS_StoreSection(EDM.pms_StoreSection entity, EDM.MainContext context) : base(EntitySetName, entity, context)
        {
        }

        #endregion
        #region AbstractMethodRealization
        /// <summary>
        /// The change-info navigation is included by entity name so it loads with the section.
        /// Single throws if no row, or more than one row, has the id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_StoreSections.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).Single();
        }
        internal override ChangingEntity<EDM.pms_StoreSection> GetNewChangingIC_EntityObject()
        {
            return new PMS_StoreSection();
        }
        #endregion
        #region StaticMethods
        /// <summary>
        /// A null shipId applies no filter, so the result holds every section, company ones
        /// included; GetAllForShipStore(null) is therefore not the same as GetAllForCompanyStore.
        /// </summary>
        public static ObservableCollection<PMS_StoreSection> GetAllForShipStore(int? shipId)
        {
            var output = new ObservableCollection<PMS_StoreSection>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                var iQuer = shipId.HasValue ? context.pms_StoreSections.Where(item => item.IdShip == shipId) : context.pms_StoreSections;
                foreach (var item in iQuer.OrderBy(item => item.Name))
                {
                    output.Add(new PMS_StoreSection(item));
                }
            }
            return output;
        }
        /// <summary>
        /// Метод, возвращающий разделы склада компании.
        /// </summary>
        public static ObservableCollection<PMS_StoreSection> GetAllForCompanyStore()
        {
            var output = new ObservableCollection<PMS_StoreSection>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                // Company-store sections are those with no ship.
                var iQuer = context.pms_StoreSections.Where(item => item.IdShip == null);
                foreach (var item in iQuer.OrderBy(item => item.Name))
                {
                    output.Add(new PMS_StoreSection(item));
                }
            }
            return output;
        }

        /// <summary>
        /// Each call replaces SectionChildren and loads only direct children, not grandchildren.
        /// The context created here is not disposed; each child wrapper is bound to it.
        /// </summary>
        public void LoadSubSection()
        {
            SectionChildren = new ObservableCollection<PMS_StoreSection>();
            var context = MainEntity.CreateCurrentContext();
            var iQuer = context.pms_StoreSections.Where(item => item.IdParent == Id);
            foreach (var item in iQuer)
                SectionChildren.Add(new PMS_StoreSection(item, context));
        }

        /// <summary>
        /// Climbs by recursion until a section has no parent. For C inside B inside A,
        /// C.SectionParent becomes B, B.SectionParent becomes A, and A's parent stays null.
        /// </summary>
        public static void LoadFullPathSections(PMS_StoreSection section)
        {
            section.LoadParentSection();
            if (section.SectionParent == null)
                return;
            LoadFullPathSections(section.SectionParent);
        }

        /// <summary>
        /// With IdParent null no row matches, because Id is never null, so SectionParent is left as
        /// it was rather than cleared. SingleOrDefault throws if two rows share the id.
        /// </summary>
        public void LoadParentSection()
        {
            using (var context = CreateCurrentContext())
            {
                var parent = context.pms_StoreSections.Where(item => item.Id == IdParent).SingleOrDefault();
                if(parent != null)
                    SectionParent = new PMS_StoreSection(parent);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Имеются ли в разделе элементы склада.
        /// </summary>
        public bool HasStoreItems()
        {
            // Any runs an existence query in the database, without loading the items.
            using (var context = CreateCurrentContext())
            {
                return context.pms_StoreItems.Where(item => item.IdStoreSection == Id).Any();
            }
        }
        #endregion

        /// <summary>
        /// Returns null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
