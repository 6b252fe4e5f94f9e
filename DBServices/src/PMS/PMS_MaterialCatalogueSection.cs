/*
 * Wraps a material catalogue section record from the entity model in a change-tracked object,
 * exposing its columns with property-change notification and linking it to its catalogue, child
 * sections and spares. Static queries each open their own context to build instances: all sections
 * of a catalogue sorted by name, a single section by Id or by Ref1C, or just the Ids of a
 * catalogue's sections. A section subtree is duplicated in memory with CreateCopy and then written
 * back with PasteCopyToInTransact. That method re-parents each copy, adds it within a shared list
 * of used contexts, and only then recurses into its children, which take that copy's Id as their
 * parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Collections.ObjectModel;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DBServices.PMS
{
    public class PMS_MaterialCatalogueSection : ChangingEntity<DBServices.EDM.pms_MaterialCatalogueSection>
    {
        #region Свойства, общие для всех объектов
        #region Entity
        internal static string EntitySetName { get { return "pms_MaterialCatalogueSections"; } }
        internal static string EntityName { get { return "pms_MaterialCatalogueSection"; } }
        #endregion
        #region Свойства
        public string Name { get { return _entity.Name; } set { _entity.Name = value; RaisePropertyChanged(() => Name); } }
        public Nullable<int> IdParent { get { return _entity.IdParent; } set { _entity.IdParent = value; RaisePropertyChanged(() => IdParent); } }
        public int IdMaterialCatalogue { get { return _entity.IdMaterialCatalogue; } set { _entity.IdMaterialCatalogue = value; RaisePropertyChanged(() => IdMaterialCatalogue); } }
        public string Ref1C { get { return _entity.Ref1C; } set { _entity.Ref1C = value; RaisePropertyChanged(() => Ref1C); } }
        #region Методы, используемые во внутренней реализации
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.MaterialCatalogueSection; }
        }

        internal override ChangingEntitySpecificity Specificity
        {
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
        }

        #endregion
        #endregion
        #endregion
        #region Свойства, специфичные методы, наблюдаемые
        private PMS_MaterialCatalogue _Catalogue;
        public PMS_MaterialCatalogue Catalogue
        {
            // Wraps the navigation target lazily, and only when the reference is already loaded;
            // otherwise it stays null until assigned. The Id and Ref1C lookups include the
            // catalogue, so the reference is loaded for instances they return.
            get { if (_Catalogue == null && _entity.pms_MaterialCatalogueReference.IsLoaded) _Catalogue = new PMS_MaterialCatalogue(_entity.pms_MaterialCatalogue); return _Catalogue; }
            set { _Catalogue = value; OnPropertyChanged(new PropertyChangedEventArgs("Catalogue")); }
        }

        private ObservableCollection<PMS_MaterialCatalogueSection> _SectionChildren;
        public ObservableCollection<PMS_MaterialCatalogueSection> SectionChildren
        {
            get { return _SectionChildren; }
            set { _SectionChildren = value; }
        }

        private ObservableCollection<PMS_SpareLib> _Spares;
        public ObservableCollection<PMS_SpareLib> Spares
        {
            get { return _Spares; }
            set { _Spares = value; }
        }

        private ChangeInfoRecord _ChangeInfo;

        #endregion

        #region Constructors
        public PMS_MaterialCatalogueSection() : base(EntitySetName)
        {
            // Starts from a fresh entity with no Id, so the object represents a record not yet
            // stored.
            _entity = new pms_MaterialCatalogueSection();
        }

        public PMS_MaterialCatalogueSection(int id) : base(EntitySetName, id) { }

        internal PMS_MaterialCatalogueSection(pms_MaterialCatalogueSection entity) : base(EntitySetName, entity)
        {

        }

        internal PMS_MaterialCatalogueSection(pms_MaterialCatalogueSection entity, MainContext listContext) : base(EntitySetName, entity, listContext) { }

        /// <summary>
        /// Copies only Name, IdParent and IdMaterialCatalogue, so Id, Ref1C, children and spares
        /// are left out and the copy becomes a new record when added.
        /// </summary>
        internal PMS_MaterialCatalogueSection(PMS_MaterialCatalogueSection copyFromObj) : this()
        {
            Name = copyFromObj.Name;
            IdParent = copyFromObj.IdParent;
            IdMaterialCatalogue = copyFromObj.IdMaterialCatalogue;
        }
        #endregion
        #region GetById и GetList

        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // First throws if no row has this Id. The change info record is loaded with the entity
            // in the same query.
            _entity = _context.pms_MaterialCatalogueSections.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }


        internal override ChangingEntity<pms_MaterialCatalogueSection> GetNewChangingIC_EntityObject()
        {
            return new PMS_MaterialCatalogueSection();
        }

        public static ObservableCollection<PMS_MaterialCatalogueSection> GetAllForCatalogue(PMS_MaterialCatalogue catalogue)
        {
            ObservableCollection<PMS_MaterialCatalogueSection> list = new ObservableCollection<PMS_MaterialCatalogueSection>();
            // The context is not disposed here because every returned wrapper is built with it as
            // its list context.
            MainContext _context = CreateCurrentContext();

            foreach (pms_MaterialCatalogueSection item in _context.pms_MaterialCatalogueSections
                                                                                        .Where(item => item.IdMaterialCatalogue == catalogue.Id)
                                                                                        .OrderBy(item => item.Name))
            {
                // Setting Catalogue directly means the getter never has to rely on the catalogue
                // reference being loaded.
                PMS_MaterialCatalogueSection newItem = new PMS_MaterialCatalogueSection(item, _context); newItem.Catalogue = catalogue;
                list.Add(newItem);
            }

            return list;
        }

        public void LoadSubSection()
        {
            SectionChildren = new ObservableCollection<PMS_MaterialCatalogueSection>();
            MainContext context = MainEntity.CreateCurrentContext();
            // Loads direct children only, in no set order. Each call replaces SectionChildren, so
            // deeper levels require calling this on every child.
            IQueryable<pms_MaterialCatalogueSection> query = context.pms_MaterialCatalogueSections.Where(item => item.IdParent == Id);
            foreach (pms_MaterialCatalogueSection item in query)
                SectionChildren.Add(new PMS_MaterialCatalogueSection(item, context));
        }

        public static PMS_MaterialCatalogueSection GetMaterialCatalogueSectionById(int Id)
        {
            // The context is disposed on return, so the catalogue must be included in the query
            // for the wrapper to reach it afterwards.
            using (MainContext _context = CreateCurrentContext())
            {
                pms_MaterialCatalogueSection item = _context.pms_MaterialCatalogueSections
                                                            .Include(PMS_MaterialCatalogue.EntityName)
                                                            .Where(item0 => item0.Id == Id).FirstOrDefault();
                // Returns null rather than throwing when no section has this Id.
                if (item == null) return null;
                return new PMS_MaterialCatalogueSection(item);
            }
        }

        public static PMS_MaterialCatalogueSection GetMaterialCatalogueSectionByRef1C(string Ref1C)
        {
            using (MainContext _context = CreateCurrentContext())
            {
                // If several sections share a Ref1C, whichever row the database returns first is
                // used.
                pms_MaterialCatalogueSection item = _context.pms_MaterialCatalogueSections
                                                            .Include(PMS_MaterialCatalogue.EntityName)
                                                            .Where(item0 => item0.Ref1C == Ref1C).FirstOrDefault();
                if (item == null) return null;
                return new PMS_MaterialCatalogueSection(item);
            }
        }

        #endregion

        public bool HasSpares()
        {
            using (MainContext _context = CreateCurrentContext())
            {
                // Runs as an existence check on the database, returning true as soon as at least
                // one spare points at this section.
                return _context.pms_SpareLibs.Where(item => item.IdMCatalogSection == Id).Any();
            }
        }

        public PMS_MaterialCatalogueSection CreateCopy()
        {
            // Recursively copies the whole loaded subtree. For example, A with children B and C,
            // where B has child D, yields four new unsaved objects in the same shape. Children
            // that were never loaded are not copied.
            PMS_MaterialCatalogueSection returnObj = new PMS_MaterialCatalogueSection(this);
            returnObj.SectionChildren = new ObservableCollection<PMS_MaterialCatalogueSection>();
            if (SectionChildren != null)
            {
                foreach (PMS_MaterialCatalogueSection item in SectionChildren)
                    returnObj.SectionChildren.Add(item.CreateCopy());
            }

            return returnObj;
        }
        
        internal void PasteCopyToInTransact(PMS_MaterialCatalogue Catalogue, PMS_MaterialCatalogueSection section_CopyTo, ref List<UsedContext> listUsedContext)
        {
            // With no target, the copy becomes a top-level section of Catalogue. With a target, it
            // is nested under it and takes the target's catalogue, so Catalogue is then ignored
            // for this item. For example, pasting under a section of catalogue 7 gives the copy
            // and all its descendants IdMaterialCatalogue 7.
            IdParent = section_CopyTo == null? (Nullable<int>)null: section_CopyTo.Id;
            IdMaterialCatalogue = section_CopyTo != null ? section_CopyTo.IdMaterialCatalogue : Catalogue.Id;
            // Must run before the loop, because each child passes this object as its target and
            // reads its Id as IdParent.
            AddInTransact(ref listUsedContext);

            if (SectionChildren != null)
            {
                foreach (PMS_MaterialCatalogueSection item in SectionChildren)
                    item.PasteCopyToInTransact(Catalogue, this, ref listUsedContext);
            }
        }

        public static List<int> GetIdSections(int IdMaterialCatalogue)
        {
            List<int> returnList = new List<int>();
            using (MainContext _context = CreateCurrentContext())
            {
                // The rows are materialised with ToList before the context is disposed. A
                // catalogue with no sections yields an empty list, not null.
                List<pms_MaterialCatalogueSection> listCatalogueSections = _context.pms_MaterialCatalogueSections.Where(item => item.IdMaterialCatalogue == IdMaterialCatalogue).ToList();
                foreach (pms_MaterialCatalogueSection item in listCatalogueSections)
                    returnList.Add(item.Id);
            }
            return returnList;
        }

        public override string ToString()
        {
            // Returns null when Name is unset, for example on a freshly created section.
            return Name;
        }
    }
}
