/*
 * ChangeInfoRecord wraps a C_ChangeInfo entity held in the base's _entityObj and exposes its
 * columns as properties; every setter except Id writes through to the entity and raises a change
 * notification. Derived properties combine the stored ids and outer names with User and
 * ExportImportPackage objects kept only in this wrapper, which LoadUsers and LoadExImPackages fill
 * on demand. The entity comes from a new instance, a supplied entity, or a query by id in an own
 * or supplied context. Import checks decide whether a change notification is still current by
 * counting days from the last import date.
 */
using System;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;
using System.Linq.Expressions;
using BaseLib.Misc;
using DBServices.EDM;

namespace DBServices.UsualEntity
{
    public class ChangeInfoRecord: MainEntity, IChangeInfo
    {
        #region Static members/names

        /// <summary>
        /// EntitySetName is the set name passed to every base constructor call in this class.
        /// </summary>
        internal static string EntitySetName
        {
            get { return "C_ChangeInfos"; }
        }

        internal static string EntityName
        {
            get { return "C_ChangeInfo"; }
        }

        internal static string EntityName_FileData
        {
            get { return "C_ChangeInfoFileData"; }
        }

        #endregion

        #region Access to properties of the entity

        /// <summary>
        /// The cast uses "as", so if _entityObj holds anything other than a C_ChangeInfo this
        /// returns null and every property below throws a NullReferenceException.
        /// </summary>
        private C_ChangeInfo _entity
        {
            get { return _entityObj as C_ChangeInfo; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// Unlike the other properties, Id raises no change notification when set.
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        public DateTime? ModifyDate
        {
            get { return _entity.ModifyDate; }
            set
            {
                _entity.ModifyDate = value;
                RaisePropertyChanged(() => ModifyDate);
            }
        }

        public DateTime? ModifyDateOuter
        {
            get { return _entity.ModifyDateOuter; }
            set
            {
                _entity.ModifyDateOuter = value;
                RaisePropertyChanged(() => ModifyDateOuter);
            }
        }

        public int? IdUser
        {
            get { return _entity.IdUser; }
            set
            {
                _entity.IdUser = value;
                RaisePropertyChanged(() => IdUser);
            }
        }

        public string UserOuter
        {
            get { return _entity.UserOuter; }
            set
            {
                _entity.UserOuter = value;
                RaisePropertyChanged(() => UserOuter);
            }
        }

        public DateTime? CreateDate
        {
            get { return _entity.CreateDate; }
            set
            {
                _entity.CreateDate = value;
                RaisePropertyChanged(() => CreateDate);
            }
        }

        public int? IdUserCreator
        {
            get { return _entity.IdUserCreator; }
            set
            {
                _entity.IdUserCreator = value;
                RaisePropertyChanged(() => IdUserCreator);
            }
        }

        public string UserOuterCreator
        {
            get { return _entity.UserOuterCreator; }
            set
            {
                _entity.UserOuterCreator = value;
                RaisePropertyChanged(() => UserOuterCreator);
            }
        }

        /// <summary>
        /// Backed by the entity's ImportDate column, but the notification is raised under the name
        /// LastImportDate.
        /// </summary>
        public DateTime? LastImportDate
        {
            get { return _entity.ImportDate; }
            set
            {
                _entity.ImportDate = value;
                RaisePropertyChanged(() => LastImportDate);
            }
        }

        public DateTime? LastExportDate
        {
            get { return _entity.ExportDate; }
            set
            {
                _entity.ExportDate = value;
                RaisePropertyChanged(() => LastExportDate);
            }
        }

        /// <summary>
        /// The entity stores the state as an int; the casts do not check the range, so an unknown
        /// stored number becomes an unnamed enum value.
        /// </summary>
        public EntityState State
        {
            get { return (EntityState) _entity.State; }
            set
            {
                _entity.State = (int)value;
                RaisePropertyChanged(() => State);
            }
        }

        public bool IsOldCopyNonEmpty
        {
            get { return _entity.IsOldCopyNonEmpty; }
            set
            {
                _entity.IsOldCopyNonEmpty = value;
                RaisePropertyChanged(() => IsOldCopyNonEmpty);
            }
        }

        [TechAttributes.NotAppliedForLazyLoad]
        public bool HasProposeItemOnModify
        {
            get { return _entity.HasProposeItemOnModify; }
            set
            {
                _entity.HasProposeItemOnModify = value;
                RaisePropertyChanged(() => HasProposeItemOnModify);
            }
        }

        [TechAttributes.NotAppliedForLazyLoad]
        public bool IsNotUsed
        {
            get { return _entity.IsNotUsed; }
            set
            {
                _entity.IsNotUsed = value;
                RaisePropertyChanged(() => IsNotUsed);
            }
        }

        [TechAttributes.NotAppliedForLazyLoad]
        public bool WasAddedByLastImport
        {
            get { return _entity.WasAddedByLastImport; }
            set
            {
                _entity.WasAddedByLastImport = value;
                RaisePropertyChanged(() => WasAddedByLastImport);
            }
        }

        public int? IdPackageLastExport
        {
            get { return _entity.IdPackageLastExport; }
            set
            {
                _entity.IdPackageLastExport = value;
                RaisePropertyChanged(() => IdPackageLastExport);
            }
        }

        public int? IdPackageLastImport
        {
            get { return _entity.IdPackageLastImport; }
            set
            {
                _entity.IdPackageLastImport = value;
                RaisePropertyChanged(() => IdPackageLastImport);
            }
        }

        #endregion

        #region Ext props

        /// <summary>
        /// An id that is not set counts as loaded, so the result is false only when an id is set
        /// but its object is still null; for example IdUserCreator = 5 with UserCreator null gives
        /// false.
        /// </summary>
        public bool IsFullUserInfoLoaded
        {
            get
            {
                return (!IdUserCreator.HasValue || UserCreator != null) &&
                    (!IdUser.HasValue || UserEditor != null);
            }
        }

        /// <summary>
        /// Same rule as IsFullUserInfoLoaded, applied to the export and import package ids and
        /// their loaded packages.
        /// </summary>
        public bool IsFullExImInfoLoaded
        {
            get
            {
                return (!IdPackageLastExport.HasValue || PackageLastExport != null) &&
                    (!IdPackageLastImport.HasValue || PackageLastImport != null);
            }
        }

        /// <summary>
        /// The User and package objects below are not entity columns; they stay null until
        /// LoadUsers, LoadExImPackages or a caller assigns them.
        /// </summary>
        private User _UserEditor;
        [TechAttributes.NotAppliedForLazyLoad]
        public User UserEditor
        {
            get { return _UserEditor; }
            set
            {
                _UserEditor = value;
                RaisePropertyChanged(() => UserEditor);
            }
        }

        private User _UserCreator;
        [TechAttributes.NotAppliedForLazyLoad]
        public User UserCreator
        {
            get { return _UserCreator; }
            set
            {
                _UserCreator = value;
                RaisePropertyChanged(() => UserCreator);
            }
        }

        private ExportImportPackage _PackageLastExport;
        [TechAttributes.NotAppliedForLazyLoad]
        public ExportImportPackage PackageLastExport
        {
            get { return _PackageLastExport; }
            set
            {
                _PackageLastExport = value;
                RaisePropertyChanged(() => PackageLastExport);
            }
        }

        private ExportImportPackage _PackageLastImport;
        [TechAttributes.NotAppliedForLazyLoad]
        public ExportImportPackage PackageLastImport
        {
            get { return _PackageLastImport; }
            set
            {
                _PackageLastImport = value;
                RaisePropertyChanged(() => PackageLastImport);
            }
        }

        /// <summary>
        /// Three-valued: null when neither a creator id nor an outer creator name is stored, false
        /// whenever IdUserCreator is set (even if an outer name is also present), and true only
        /// when the outer name alone is set.
        /// </summary>
        public bool? WasCreatedByOuter
        {
            get { return IdUserCreator.HasValue || UserOuterCreator != null ? (bool?)(!IdUserCreator.HasValue) : (bool?) null; }
        }

        public string UserCreatorName
        {
            // For an outer creator this returns the stored outer name; otherwise it returns the
            // loaded UserCreator's FullName, or null when WasCreatedByOuter is null or the creator
            // is not loaded.
            get { return WasCreatedByOuter.HasValue && WasCreatedByOuter.Value ? UserOuterCreator : ((UserCreator != null) ? UserCreator.FullName : null); }
        }

        /// <summary> Флаг вычисляемый - вносились ли изменения внутренним пользователем. </summary>
        public bool WasModifyBySelf
        {
            get { return ModifyDate.HasValue; }
        }

        /// <summary> Флаг вычисляемый - вносились ли изменения внешним пользователем. </summary>
        public bool WasModifyByOuter
        {
            get { return ModifyDateOuter.HasValue; }
        }

        // внутренний пользователь, последним редактировавший объект (фамилия И.О.)
        public string UserEditorSelfName
        {
            // Returns a name only when ModifyDate is set and UserEditor has been loaded, so call
            // LoadUsers first.
            get { return WasModifyBySelf && UserEditor != null ? UserEditor.FullName : null; }
        }

        // внешний пользователь, последним редактировавший объект
        public string UserEditorOuterName
        {
            // Depends only on ModifyDateOuter being set, not on whether UserOuter holds a value.
            get { return WasModifyByOuter ? UserOuter : null; }
        }

        public int? PackageNumLastExport
        {
            // Both the id and the loaded package are needed; with the id set but the package not
            // yet loaded this is null, so call LoadExImPackages first.
            get { return IdPackageLastExport.HasValue && PackageLastExport != null ? PackageLastExport.Number : (int?)null; }
        }

        public int? PackageNumLastImport
        {
            get { return IdPackageLastImport.HasValue && PackageLastImport != null ? PackageLastImport.Number : (int?)null; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a detached empty C_ChangeInfo with no context; GetNewMainEntityObject relies on
        /// this constructor.
        /// </summary>
        public ChangeInfoRecord() : base(EntitySetName)
        {
            _entity = new C_ChangeInfo();
        }

        public ChangeInfoRecord(int id) : base(EntitySetName, id)
        { 
        }

        internal ChangeInfoRecord(C_ChangeInfo entity) : base(EntitySetName, entity)
        { 
        }

        /// <summary>
        /// With a supplied context the entity is read through it, so it belongs to the caller's
        /// context; with null a new context is created.
        /// </summary>
        internal ChangeInfoRecord(int id, MainContext context)  : base(EntitySetName)
        {
            if (context != null)
                createContextAndEntity(id, context);
            else
                createContextAndEntity(id);
        }

        #endregion

        #region createContextAndEntity

        /// <summary>
        /// Stores a newly created context in _context; Single throws InvalidOperationException when
        /// no row or more than one row has this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            _entity = _context.C_ChangeInfos.Single(item => item.Id == id);
        }

        /// <summary>
        /// An overload, not an override: it uses the caller's context instead of creating one, with
        /// the same Single behaviour on a missing id.
        /// </summary>
        protected void createContextAndEntity(int id, MainContext context)
        {
            _context = context;
            _entity = _context.C_ChangeInfos.Single(item => item.Id == id);
        }

        #endregion

        internal override MainEntity GetNewMainEntityObject()
        {
            return new ChangeInfoRecord();
        }

        /// <summary>
        /// Reads only the State column of this record's row through a short-lived context that is
        /// disposed afterwards; First throws if the row no longer exists, and the State setter
        /// updates the wrapped entity and raises its notification.
        /// </summary>
        public void LoadActualState()
        {
            using (var context = CreateCurrentContext())
            {
                int state = context.C_ChangeInfos.Where(item => item.Id == Id).Select(item => item.State).First();
                State = (EntityState) state;
            }
        }

        /// <summary>
        /// Order of checks: without an import date the answer is false; a record added by the last
        /// import is judged only by the import date; otherwise, when an old copy is possible, it
        /// must also be non-empty. Example: imported, not added by import, couldHaveOldCopy true,
        /// IsOldCopyNonEmpty false gives false regardless of dates.
        /// </summary>
        public bool CheckActualyNotificationAboutChanges(int actualPeriod_D, bool couldHaveOldCopy)
        {
            if (!LastImportDate.HasValue)
                return false;
            if (WasAddedByLastImport)
            {
                return CheckActualyNotificationFromImportDate(actualPeriod_D);
            }
            if (couldHaveOldCopy)
                return CheckActualyNotificationOldCopy(actualPeriod_D);
            return CheckActualyNotificationFromImportDate(actualPeriod_D);
        }

        internal bool CheckActualyNotificationOldCopy(int actualPeriod_D)
        {
            return IsOldCopyNonEmpty && CheckActualyNotificationFromImportDate(actualPeriod_D);
        }

        private bool CheckActualyNotificationFromImportDate(int actualPeriod_D)
        {
            // Both sides are compared as dates without time, so with actualPeriod_D = 3 an import
            // on the 10th stays current through the whole of the 13th and expires on the 14th;
            // zero means current only on the import day itself.
            return LastImportDate.HasValue && ((LastImportDate.Value.Date.AddDays(actualPeriod_D)) >= DateTime.Now.Date);
        }

        #region Load Users and Ex-Im Packages

        /// <summary>
        /// The editor is loaded only when ModifyDate is set, and then IdUser must also be set or
        /// IdUser.Value throws; the creator is loaded only when IdUserCreator is set. Objects that
        /// are already loaded are kept, and RefreshProperties is then called.
        /// </summary>
        public void LoadUsers()
        {
            if (WasModifyBySelf && UserEditor == null)
                UserEditor = new User(IdUser.Value);

            if (WasCreatedByOuter.HasValue && !WasCreatedByOuter.Value && UserCreator == null)
                UserCreator = new User(IdUserCreator.Value);

            RefreshProperties();
        }

        /// <summary>
        /// Each package is loaded by its id only when the id is set and nothing is loaded yet, then
        /// RefreshProperties is called.
        /// </summary>
        public void LoadExImPackages()
        {
            if (IdPackageLastExport.HasValue && PackageLastExport == null)
                PackageLastExport = new ExportImportPackage(IdPackageLastExport.Value);

            if (IdPackageLastImport.HasValue && PackageLastImport == null)
                PackageLastImport = new ExportImportPackage(IdPackageLastImport.Value);

            RefreshProperties();
        }

        #endregion

        /// <summary>
        /// True when the user appears as last editor or as creator in any record; the query runs in
        /// its own context, which is disposed before returning.
        /// </summary>
        internal static bool HasChangeInfoByUser(int idUser)
        {
            using (var context = CreateCurrentContext())
            {
                return context.C_ChangeInfos.Where(item => item.IdUser == idUser || item.IdUserCreator == idUser).Any();
            }
        }

    }
}
