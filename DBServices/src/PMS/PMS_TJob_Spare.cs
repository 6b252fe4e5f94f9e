/*
 * Represents one link between a job template and a spare library record, backed by the
 * pms_TJob_Spare entity. Properties read and write the entity directly and raise PropertyChanged.
 * The ChangeInfo and SpareLib wrappers are built lazily, and only when the related entity was
 * loaded through an Include. The static queries each open a short-lived context, turn rows into
 * wrappers and dispose the context. The returned objects therefore hold only the related data that
 * the Include chain loaded. Lookups of dependent links are delegated to PMS_Job_Spare.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Dynamic;
using System.Linq.Expressions;
using DBServices;
using DBServices.EDM;
using DBServices.UsualEntity;
using System.Data;

namespace DBServices.PMS
{
    public class PMS_TJob_Spare : PMS_TEntity_Spare
    {
        #region Inner rust-objects

        /// <summary>
        /// Passed to every base constructor to name the entity set this class works with.
        /// </summary>
        internal static string EntitySetName { get { return "pms_TJob_Spares"; } }
        internal static string EntityName { get { return "pms_TJob_Spare"; } }
        /// <summary>
        /// Views the base class's untyped _entityObj as the typed entity; assigning it replaces the
        /// shared base field.
        /// </summary>
        private pms_TJob_Spare _entity { get { return (pms_TJob_Spare)_entityObj; } set { _entityObj = value; } }

        #endregion

        #region Properties

        /// <summary>
        /// The setter discards its value, so Id always reflects the entity.
        /// </summary>
        public override Int32 Id { get { return _entity.Id; } set { } } //сгенерирован сервером

        /// <summary>
        /// Maps the base class's generic owner Id onto the IdTJob column.
        /// </summary>
        public override Int32 IdSpareOwner
        {
            get { return _entity.IdTJob; }
            set { _entity.IdTJob = value; OnPropertyChanged(new PropertyChangedEventArgs("IdSpareOwner")); }
        }

        public override Int32 IdSpareLib
        {
            get { return _entity.IdSpareLib; }
            set { _entity.IdSpareLib = value; OnPropertyChanged(new PropertyChangedEventArgs("IdSpareLib")); }
        }

        public override Decimal RequiredNumber
        {
            get { return _entity.RequiredNumber; }
            set { _entity.RequiredNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("RequiredNumber")); }
        }

        public override Int32 IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set { _entity.IdChangeInfo = value; OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo")); }
        }

        public override DBServices.UsualEntity.ChangeInfoRecord ChangeInfo
        {
            get
            {
                // The wrapper is created once and cached. If the reference was not loaded and
                // nothing was assigned, the getter returns null.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);

                return _ChangeInfo;
            }

            set { _ChangeInfo = value; OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo")); }
        }

        public override PMS_SpareLib SpareLib
        {
            get
            {
                // The base class dereferences SpareLib, so an instance needs the library record
                // loaded through an Include or assigned explicitly. A null here makes those base
                // methods fail.
                if (_SpareLib == null && _entity.pms_SpareLibReference.IsLoaded)
                    _SpareLib = new PMS_SpareLib(_entity.pms_SpareLib);

                return _SpareLib;
            }

            set { _SpareLib = value; OnPropertyChanged(new PropertyChangedEventArgs("SpareLib")); }
        }

        /// <summary>
        /// Cached wrappers; the setters replace them without touching the underlying entity
        /// references.
        /// </summary>
        private ChangeInfoRecord _ChangeInfo;
        private PMS_SpareLib _SpareLib;

        #endregion
        
        #region Constructors and a destructor

        /// <summary>
        /// Creates a new, unsaved entity with no Id.
        /// </summary>
        public PMS_TJob_Spare(): base(EntitySetName) { _entity = new pms_TJob_Spare(); }
        public PMS_TJob_Spare(int id): base(EntitySetName, id) { }
        
        //Назначен конструкторам ленивой инициализации связки Entity-PMS_...
        internal PMS_TJob_Spare(pms_TJob_Spare entity) : base(EntitySetName, entity) { }
        internal PMS_TJob_Spare(pms_TJob_Spare entity, MainContext context) : base(EntitySetName, entity, context) { }

        /// <summary>
        /// With loadSpare false, only the link row is loaded, so SpareLib and ChangeInfo return
        /// null unless assigned.
        /// </summary>
        public PMS_TJob_Spare(int id, bool loadSpare) : base(EntitySetName)
        {
            createContextAndEntity(id, loadSpare);
        }

        /// <summary>
        ///Метод реализует полноценное копирование экземпляра (полная инициализация без базы)
        ///</summary>
        internal PMS_TJob_Spare(PMS_TJob_Spare copyFromObj) :this()
        {
            // Copies only the three scalar fields onto a new entity. The copy has no Id and no
            // wrappers, and is inserted as a new row when added.
            IdSpareLib      = copyFromObj.IdSpareLib;
            IdSpareOwner    = copyFromObj.IdSpareOwner;
            RequiredNumber  = copyFromObj.RequiredNumber;
        }

        protected override void createContextAndEntity(Int32 id)
        {
            _context = MainEntity.CreateCurrentContext();

            // Loads the link's change info, the library record with its change info, and the
            // library's catalogue section and catalogue. First throws when no row has this id.
            _entity = _context.pms_TJob_Spares.Include(ChangeInfoRecord.EntityName)
                                              .Include(PMS_SpareLib.EntityName+"."+ChangeInfoRecord.EntityName)
                                              .Include(PMS_SpareLib.EntityName+"."+PMS_MaterialCatalogueSection.EntityName+"."+PMS_MaterialCatalogue.EntityName)
                                              .Where(item => item.Id == id).First();
        }

        protected void createContextAndEntity(Int32 id, bool loadSpare)
        {
            if (loadSpare)
                createContextAndEntity(id);
            else
            {
                _context = MainEntity.CreateCurrentContext();
                _entity = _context.pms_TJob_Spares.Where(item => item.Id==id).First();
            }
        }

        /// <summary>
        /// The as cast returns null when T is not compatible with PMS_TJob_Spare.
        /// </summary>
        public override T SelfConstructor<T>()
        {
            return (new PMS_TJob_Spare()) as T;
        }

        #endregion

        #region Methods

        #region MethodsForLoad

        /// <summary>
        /// Always includes the library record with its change info, and adds the catalogue chain
        /// only when the flag is true. Rows are sorted by library name. The link's own change info
        /// is not included, so its ChangeInfo getter returns null.
        /// </summary>
        public static ObservableCollection<PMS_IRefSpare> GetAllForTJobWithSpareLibInfo(PMS_TJob tJob, bool LoadSpareWithCatalogInfo)
        {
            ObservableCollection<PMS_IRefSpare> oc = new ObservableCollection<PMS_IRefSpare>();

            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                ObjectQuery<pms_TJob_Spare> query = context.pms_TJob_Spares.Include(PMS_SpareLib.EntityName + "." +
                                                                                    ChangeInfoRecord.EntityName);
                if (LoadSpareWithCatalogInfo)
                    query = query.Include(PMS_SpareLib.EntityName + "." +
                                          PMS_MaterialCatalogueSection.EntityName + "." + 
                                          PMS_MaterialCatalogue.EntityName);


                foreach (pms_TJob_Spare spare in query.Where(item => item.IdTJob == tJob.Id)
                                               .OrderBy(item => item.pms_SpareLib.Name))
                    oc.Add(new PMS_TJob_Spare(spare));
            }

            return oc;
        }

        public static ObservableCollection<PMS_SpareLib> GetAllSpareLibForTJob(PMS_TJob tJob)
        {
            ObservableCollection<PMS_SpareLib> res = new ObservableCollection<PMS_SpareLib>();

            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_TJob_Spare> query = context.pms_TJob_Spares.Where(item => item.IdTJob == tJob.Id);
                // Projects each link to its library record and that record's change info, so both
                // arrive in one query.
                var queryWithChangeInfo = query.Select(s => new { spare = s.pms_SpareLib, changeInfo = s.pms_SpareLib.C_ChangeInfo })
                                               .OrderBy(item => item.spare.Name);

                foreach (var entities in queryWithChangeInfo)
                {
                    PMS_SpareLib item = new PMS_SpareLib(entities.spare);
                    // Assigned from the projection so the change info is available once the
                    // context is disposed.
                    item.ChangeInfo = new ChangeInfoRecord(entities.changeInfo);

                    res.Add(item);
                }
            }

            return res;
        }

        public static ObservableCollection<PMS_TJob_Spare> GetAllForTJob(PMS_TJob tJob)
        {
            ObservableCollection<PMS_TJob_Spare> oc = new ObservableCollection<PMS_TJob_Spare>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // No Includes, so SpareLib and ChangeInfo return null on these wrappers.
                var query = context.pms_TJob_Spares.Where(item => item.IdTJob == tJob.Id);
                foreach (var entity in query)
                    oc.Add(new PMS_TJob_Spare(entity));
            }

            return oc;
        }

        public static bool IsAlreadyExistRelationWithSpare(PMS_TJob tJob, PMS_SpareLib spare)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // True when this job template already links to this library record at least once.
                return context.pms_TJob_Spares.Where(item => item.IdTJob == tJob.Id && item.IdSpareLib == spare.Id).Any();
            }
        }

        /// <summary>
        /// Checks whether another link of the same job template uses a library entry with the same
        /// catalogue number. Note that spare.Id is compared with the library Id of each link.
        /// </summary>
        public static bool IsAlreadyExistRelationWithSpareSpecificCatalogNum(PMS_TJob tJob, PMS_SpareLib spare)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                return context.pms_TJob_Spares.Where(item => item.IdTJob == tJob.Id)
                                              .Where(item => item.IdSpareLib != spare.Id).Any(item => item.pms_SpareLib.CatalogueNumber == spare.CatalogueNumber);
            }
        }

        public static bool IsExistOtherRelationsWithThisSpare(PMS_SpareLib spare, PMS_TJob_Spare exclusionRelation = null)
        {
            // Looks across links of all job templates. Example: a library record used only by
            // exclusionRelation yields false.
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_TJob_Spare> query = context.pms_TJob_Spares.Where(item => item.IdSpareLib == spare.Id);

                if (exclusionRelation != null)
                    query = query.Where(item => item.Id != exclusionRelation.Id);

                return query.Any();
            }
        }

        #endregion

        public override bool IsExistRefSparesUsedThisTRefSpare()
        {
            return PMS_Job_Spare.IsExistRefSparesUsedThisTRefSpare(this);
        }

        public override List<PMS_Entity_Spare> GetRefSparesUsedThisTRefSpare(bool inCommonContext)
        {
            // Results are converted to the base list type that FreeRefSparesFromTemplInTransact in
            // the base class consumes.
            return PMS_Job_Spare.GetRefSparesUsedThisTRefSpare(this, inCommonContext).Cast<PMS_Entity_Spare>().ToList();
        }

        public PMS_TJob_Spare CreateCopy()
        {
            PMS_TJob_Spare copyObj = new PMS_TJob_Spare(this);
            return copyObj;
        }

        public void PasteCopyTo(PMS_TJob TJobOwner) // TJobOwner.Id should be > 0
        {
            // Re-points the copy to the new job template before adding it, so a copy from
            // CreateCopy is inserted under that owner.
            IdSpareOwner = TJobOwner.Id;
            AddComplex();
        }

        #endregion
    }
}
