/*
 * Wraps a material catalogue row, exposing its name and description with change notification and
 * loading its sections into a catalogue tree. Static queries each open a short-lived main context
 * and wrap the rows they return. Copying takes two steps: CreateCopy builds an unsaved catalogue
 * with copies of the top-level sections, then PasteCopy on that copy inserts it and its sections
 * in one transaction. CreateMaterialCatalogueWhithName returns the id of the catalogue with a
 * given name, inserting one first if none exists.
 */
#region

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Collections.Generic;
using System.Transactions;
using DBServices.UsualEntity;
using DBServices.EDM;

#endregion

namespace DBServices.PMS
{
    public class PMS_MaterialCatalogue : ChangingEntity<pms_MaterialCatalogue>
    {
        #region fields

        private ObservableCollection<PMS_MaterialCatalogueSection> _Sections;
        private ChangeInfoRecord _ChangeInfo;

        #endregion

        #region properties

        #region ChangingEntity

        internal static string EntitySetName
        {
            get { return "pms_MaterialCatalogues"; }
        }

        internal static string EntityName
        {
            get { return "pms_MaterialCatalogue"; }
        }

        #endregion

        #region object

        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public string Description
        {
            get { return _entity.Description; }
            set
            {
                _entity.Description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        #endregion

        #region Entity

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.MaterialCatalogue; }
        }

        #endregion

        #region Specificity

        /// <summary>
        /// A new specificity object is built on each read, with company-level management, one-way
        /// export/import and the flag set to false.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,
                                                     ChangingEntitySpecificity.ExportImportType.OneWay, false);
            }
        }

        #endregion

        #region Sections

        private ObservableCollection<PMS_MaterialCatalogueSection> sections;
        /// <summary>
        /// Plain property with no change notification; LoadCatalogueTree fills it and then raises a
        /// notification for all properties.
        /// </summary>
        public ObservableCollection<PMS_MaterialCatalogueSection> Sections
        {
            get { return sections; }
            set { sections = value; }
        }

        #endregion

        #region CatalogueTree

        private PMS_CatalogueTree catalogueTree;
        public PMS_CatalogueTree CatalogueTree
        {
            get { return catalogueTree; }
            set { catalogueTree = value; }
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Starts a new, unsaved catalogue with an empty underlying entity.
        /// </summary>
        public PMS_MaterialCatalogue() : base(EntitySetName)
        {
            _entity = new pms_MaterialCatalogue();
        }

        public PMS_MaterialCatalogue(int id) : base(EntitySetName, id)
        {
        }

        internal PMS_MaterialCatalogue(pms_MaterialCatalogue entity)
            : base(EntitySetName, entity)
        {
        }

        internal PMS_MaterialCatalogue(pms_MaterialCatalogue entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        /// <summary>
        /// Copies only Name and Description into a new unsaved entity; sections, id and change info
        /// are not carried over.
        /// </summary>
        internal PMS_MaterialCatalogue(PMS_MaterialCatalogue copyFromObj): this()
        {
            Name = copyFromObj.Name;
            Description = copyFromObj.Description;
        }
        #endregion

        #region overrides

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Eager-loads the change info record with the row; First throws if no catalogue has
            // this id.
            _entity =
                _context.pms_MaterialCatalogues.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<pms_MaterialCatalogue> GetNewChangingIC_EntityObject()
        {
            return new PMS_MaterialCatalogue();
        }

        #endregion

        #region methods

        public static ObservableCollection<PMS_MaterialCatalogue> GetAll()
        {
            var res = new ObservableCollection<PMS_MaterialCatalogue>();
            // The context is disposed after the loop, so the wrappers hold only the entity data
            // and the navigations already loaded.
            using (var context = CreateCurrentContext())
                foreach (var item in context.pms_MaterialCatalogues.OrderBy(item => item.Name))
                    res.Add(new PMS_MaterialCatalogue(item));
            return res;
        }
        public void LoadCatalogueTree()
        {
            Sections = PMS_MaterialCatalogueSection.GetAllForCatalogue(this);
            CatalogueTree = new PMS_CatalogueTree(this, Sections);
            // An empty property name tells INotifyPropertyChanged listeners that every property
            // may have changed, which covers Sections and CatalogueTree since they raise nothing
            // themselves.
            OnPropertyChanged(new PropertyChangedEventArgs(""));
        }

        public static int? FindMaterialCatalogueName(string name)
        {
            int? cat_id = null;
            using (var Maincontext = CreateCurrentContext())
            {
                // Matches the name exactly and returns the id of the first match, or null when
                // there is none; a null name makes this return null.
                pms_MaterialCatalogue item = Maincontext.pms_MaterialCatalogues.Where(cat => cat.Name == name).FirstOrDefault();
                if (item != null)
                    cat_id = item.Id;
            }
            return cat_id;
        }

        public PMS_MaterialCatalogue CreateCopy()
        {
            // LoadCatalogueTree runs on this source catalogue, so the source's Sections and tree
            // are reloaded and listeners are notified as a side effect.
            PMS_MaterialCatalogue copy = new PMS_MaterialCatalogue(this);
            LoadCatalogueTree();
            copy.Sections = new ObservableCollection<PMS_MaterialCatalogueSection>();
            // Only the children of the first root node are copied, so the tree must have at least
            // one root; each section's CreateCopy brings along whatever it copies beneath it.
            foreach (PMS_CatalogueNode node in CatalogueTree.RootNodes[0].Nodes)
                copy.Sections.Add(node.Section.CreateCopy());
            return copy;
        }

        public void PasteCopy()
        {
            // The suffix is added before the transaction starts, e.g. "Engine" becomes "Engine
            // Copy", and it stays on this object even if the insert fails.
            Name = String.Format("{0} {1}", Name, "Copy");

            using (TransactionScope transaction = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // The catalogue is inserted first so that each section can be pasted under it;
                    // Sections must be set, as CreateCopy does.
                    AddInTransact(ref listUsedContext);

                    foreach (PMS_MaterialCatalogueSection section in Sections)
                        section.PasteCopyToInTransact(this, null, ref listUsedContext);

                    // Changes are accepted on the contexts only after Complete; if anything throws
                    // earlier, the scope is disposed without completing and the work is rolled
                    // back.
                    transaction.Complete();

                    foreach (UsedContext usedItem in listUsedContext)
                        usedItem.Context.AcceptAllChanges();
                }
                finally
                {
                    // Runs on success and on failure alike, so every context registered so far is
                    // released as its entry requests.
                    foreach (UsedContext usedItem in listUsedContext)
                        usedItem.DisposeContextOnRequest();
                }
            }
        }

        public static int? CreateMaterialCatalogueWhithName(string name)
        {
            // If a catalogue with this name already exists, its id is returned and nothing is
            // inserted.
            int? cat_id = FindMaterialCatalogueName(name);
            if (!cat_id.HasValue)
            {
                PMS_MaterialCatalogue cat = new PMS_MaterialCatalogue();
                cat.Name = name;
                // After AddComplex the new row's id is read back from the wrapper.
                cat.AddComplex();
                return cat.Id;
            }
            else
                return cat_id;
        }

        public override string ToString()
        {
            return Name;
        }

        #endregion
    }
}
