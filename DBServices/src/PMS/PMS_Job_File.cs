/*
 * Wraps a pms_Job_File row, which links a job to a ship file record and carries its own
 * change-info record. Scalar properties write straight to the row and raise PropertyChanged. The
 * navigation properties (Job, ChangeInfo, FileInfo_Ship, File) build a wrapper on first read and
 * cache it, but only if the matching reference was loaded. Whether it was loaded depends on which
 * Include calls the loading query used. The static queries differ in what they include and in who
 * owns the context: those with using dispose it, while those taking a context or inCommonContext
 * can leave it open so the wrappers share it. List filters depend on the change-info State: 1 for
 * the waiting lists, and 3 or 4 when onlyWithComfirmStates is set.
 */
namespace DBServices.PMS
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using DBServices.UsualEntity;
    using DBServices.EDM;

    public class PMS_Job_File : PMS_Entity_File, PMS_IRequiredAcceptByCompanyInFact, PMS_IIsOwnedByShip, IChangingEntity <pms_Job_File>, IChangingLogRecord <pms_Job_File>, IChangingEntity
    {
        internal const string EntitySetName = "pms_Job_Files";
        internal const string EntityName = "pms_Job_File";

        new private pms_Job_File _entity
        {
            get { return (pms_Job_File) _entityObj; }
            set { _entityObj = value; }
        }

        public override int Id
        {
            get { return _entity.Id; }
            // Unlike the NORREZA wrappers, this setter writes through to the row, but it raises no
            // PropertyChanged.
            set { _entity.Id = value; }
        }

        public override int IdFileOwner
        {
            get { return _entity.IdJob; }
            set
            {
                _entity.IdJob = value;
                // The event names the abstract property IdFileOwner, not the IdJob column it
                // stores to.
                base.OnPropertyChanged(new PropertyChangedEventArgs("IdFileOwner"));
            }
        }

        public override int IdShipFileInfo
        {
            get { return _entity.IdShipFileInfo; }
            set
            {
                _entity.IdShipFileInfo = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("IdShipFileInfo"));
            }
        }

        public override int? IdTEntity_File
        {
            get { return _entity.IdTJob_File; }
            set
            {
                _entity.IdTJob_File = value;
                // The value is stored in IdTJob_File and raised as IdTEntity_File; it is null when
                // the link does not come from a template.
                base.OnPropertyChanged(new PropertyChangedEventArgs("IdTEntity_File"));
            }
        }

        public override int? IDOuter
        {
            get { return _entity.IDOuter; }
            set
            {
                _entity.IDOuter = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("IDOuter"));
            }
        }

        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo"));
            }
        }

        private PMS_Job _Job;
        public PMS_Job Job
        {
            get
            {
                // Built only once pms_Job is loaded, then cached, so a later change to IdJob does
                // not refresh it; setting Job only replaces the cache and does not change IdJob on
                // the row.
                if (_Job == null && _entity.pms_JobReference.IsLoaded)
                    _Job = new PMS_Job(_entity.pms_Job);
                return _Job;
            }
            set
            {
                _Job = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("Job"));
            }
        }

        private ChangeInfoRecord _ChangeInfo;
        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                // Null unless C_ChangeInfo was included; GetWaitingForShip dereferences this
                // directly and relies on its Include of ChangeInfoRecord.EntityName.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo"));
            }
        }

        private PMS_FileInfo_Ship _FileInfo_Ship;
        public override PMS_FileInfo_Ship FileInfo_Ship
        {
            get
            {
                // Null unless the query included the ship file record; the cached wrapper is not
                // refreshed if IdShipFileInfo changes later.
                if (_FileInfo_Ship == null && _entity.pms_FileInfo_ShipReference.IsLoaded)
                    _FileInfo_Ship = new PMS_FileInfo_Ship(_entity.pms_FileInfo_Ship);
                return _FileInfo_Ship;
            }
            set
            {
                _FileInfo_Ship = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("FileInfo_Ship"));
            }
        }

        public override EntityTypeVariant EntityType
        {
            // A constant, whatever the row holds.
            get { return EntityTypeVariant.Job_File; }
        }

        #region Создание и удаление строк связей

        public PMS_Job_File()
            : base(EntitySetName)
        {
            _entity = new pms_Job_File();
        }

        public PMS_Job_File(int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_Job_File(pms_Job_File entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// Lets a query build wrappers on the caller's context instead of one of their own.
        /// </summary>
        internal PMS_Job_File(pms_Job_File entity, MainContext context)
            : base(EntitySetName, entity, context)
        {
        }

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Loads the row with its change info, and along the path ship file, library file, each
            // of the two ChangeInfoRecord includes, so File resolves; First throws if the id is
            // absent, and the context stays open in _context.
            _entity = _context.pms_Job_Files
                .Include(ChangeInfoRecord.EntityName)
                .Include(string.Format("{0}.{1}.{2}", PMS_FileInfo_Ship.EntityName, PMS_FileLibInfo.EntityName, ChangeInfoRecord.EntityName))
                .Include(string.Format("{0}.{1}.{2}", PMS_FileInfo_Ship.EntityName, PMS_FileLibInfo.EntityName, ChangeInfoRecord.EntityName_FileData))
                .Where(item => item.Id == id).First();
        }

        public override T SelfConstructor<T>()
        {
            // Returns a blank link; because of as, the result is null when T is not compatible
            // with PMS_Job_File.
            return new PMS_Job_File() as T;
        }

        #endregion

        #region Возвращают списки связанных файлов

        private PMS_FileLibInfo _File;
        public override PMS_FileLibInfo File
        {
            get
            {
                // A link loaded without pms_FileInfo_Ship (GetForJob without withFileInfo_Ship, or
                // GetAllForFile) returns null here.
                if (_File == null && _entity.pms_FileInfo_ShipReference.IsLoaded && _entity.pms_FileInfo_Ship.pms_FileLibInfoReference.IsLoaded)
                    _File = new PMS_FileLibInfo(_entity.pms_FileInfo_Ship.pms_FileLibInfo);
                return _File;
            }
            set
            {
                // Only the cached wrapper changes; IdShipFileInfo on the row is left as it was.
                _File = value;
                base.OnPropertyChanged(new PropertyChangedEventArgs("File"));
            }
        }

        /// <summary>
        /// Uses the same includes as createContextAndEntity, so File and ChangeInfo resolve on
        /// every result. The context is disposed before the list is returned.
        /// </summary>
        public static ObservableCollection<PMS_IRefFile> GetAllForJobWithFullInfo(PMS_Job job, bool onlyWithComfirmStates)
        {
            var result = new ObservableCollection<PMS_IRefFile>();
            using (var context = CreateCurrentContext())
            {
                var refs = context.pms_Job_Files
                    .Include(ChangeInfoRecord.EntityName)
                    .Include(string.Format("{0}.{1}.{2}", PMS_FileInfo_Ship.EntityName, PMS_FileLibInfo.EntityName, ChangeInfoRecord.EntityName))
                    .Include(string.Format("{0}.{1}.{2}", PMS_FileInfo_Ship.EntityName, PMS_FileLibInfo.EntityName, ChangeInfoRecord.EntityName_FileData))
                    .Where(item => item.IdJob == job.Id);
                if (onlyWithComfirmStates)
                    refs = refs.Where(item => item.C_ChangeInfo.State == 4 || item.C_ChangeInfo.State == 3).Where(item => item.C_ChangeInfo.IsNotUsed == false);
                // Sorted by the library file name, reached through ship file and library file.
                foreach (var item in refs.OrderBy(item => item.pms_FileInfo_Ship.pms_FileLibInfo.FileName))
                    result.Add(new PMS_Job_File(item));
            }
            return result;
        }

        public static List<PMS_Job_File> GetForJob(PMS_Job job, bool withFileInfo_Ship, bool onlyWithComfirmStates, MainContext context = null)
        {
            // A context made here is never disposed, so the returned wrappers keep using it; a
            // passed context is shared in the same way.
            if (context == null) context = CreateCurrentContext();
            var result = new List<PMS_Job_File>();
            var refs = context.pms_Job_Files
                .Include(ChangeInfoRecord.EntityName);
            // The ship file record is included only on request. Leave it out and the File getter
            // returns null on the results.
            if (withFileInfo_Ship)
                refs = refs.Include(PMS_FileInfo_Ship.EntityName);
            var refsWithDep = refs.Where(item => item.IdJob == job.Id);
            if (onlyWithComfirmStates)
                refsWithDep = refsWithDep.Where(item => item.C_ChangeInfo.State == 4 || item.C_ChangeInfo.State == 3);
            foreach (var item in refsWithDep)
                result.Add(new PMS_Job_File(item, context));
            return result;
        }

        /// <summary>
        /// No Include is applied, and the navigation getters check IsLoaded, so callers should not
        /// expect File or ChangeInfo to be filled.
        /// </summary>
        public static List<PMS_Job_File> GetAllForFile(PMS_FileInfo_Ship file)
        {
            using (MainContext context = CreateCurrentContext())
            {
                var result = new List<PMS_Job_File>();
                var items = context.pms_Job_Files.Where(item => item.IdShipFileInfo == file.Id);
                foreach (var item in items)
                    result.Add(new PMS_Job_File(item));
                return result;
            }
        }

        #endregion

        #region Возвращают списки ShipFileIno для различных софтовых хранилищ

        /// <summary>
        /// Loads each link with its change info, job and template job, and ship file and library
        /// file. A null shipId skips the ship filter. For TypeItem.All, a null list means no
        /// partition filter; with a list of {2, 5}, rows whose partition is null, 2 or 5 are kept
        /// and a row with 3 is dropped. None keeps only rows with no partition, and Specific keeps
        /// rows equal to partition.IdItem. Any other Type adds no filter.
        /// </summary>
        public static ObservableCollection<PMS_Job_File> GetWaitingForShip(int? shipId, EntityItem<PMS_Partition> partition, List<int> availablePartitions)
        {
            var result = new ObservableCollection<PMS_Job_File>();
            using (MainContext context = CreateCurrentContext())
            {
                var items = context.pms_Job_Files
                    .Include(ChangeInfoRecord.EntityName)
                    .Include(string.Format("{0}.{1}", PMS_Job.EntityName, PMS_TJob.EntityName))
                    .Include(string.Format("{0}.{1}", PMS_FileInfo_Ship.EntityName, PMS_FileLibInfo.EntityName)).AsQueryable();

                if (shipId != null) items = items.Where(item => item.pms_Job.pms_Object.IdShip == shipId);

                switch (partition.Type)
                {
                    case TypeItem.All: if (availablePartitions != null) items = items.Where(item => item.pms_Job.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value)); break;
                    case TypeItem.None: items = items.Where(item => item.pms_Job.pms_Object.IdPartition == null); break;
                    case TypeItem.Specific: items = items.Where(item => item.pms_Job.pms_Object.IdPartition == partition.IdItem); break;
                }

                // Only State 1 rows are returned, whatever the partition choice.
                items = items.Where(item => item.C_ChangeInfo.State == 1);

                foreach (var item in items)
                {
                    var newItem = new PMS_Job_File(item);
                    // LoadExImPackages is called while the context is still open, before the using
                    // block disposes it.
                    newItem.ChangeInfo.LoadExImPackages();
                    result.Add(newItem);
                }
            }
            return result;
        }

        /// <summary>
        /// Counts State 1 rows with the ship filter and the same partition rule as the TypeItem.All
        /// case above. The ship filter goes through pms_Job.IdShip, where GetWaitingForShip goes
        /// through pms_Job.pms_Object.IdShip.
        /// </summary>
        public static int GetCountOfWaitingForShip(int? shipId, List<int> availablePartitions)
        {
            using (var context = CreateCurrentContext())
            {
                IQueryable<pms_Job_File> res = context.pms_Job_Files;
                if (shipId != null) res = res.Where(item => item.pms_Job.IdShip == shipId);
                if (availablePartitions != null) res = res.Where(item => item.pms_Job.pms_Object.IdPartition == null || availablePartitions.Contains(item.pms_Job.pms_Object.IdPartition.Value));
                return res.Where(item => item.C_ChangeInfo.State == 1).Count();
            }
        }

        #endregion

        /// <summary>
        /// Keeps only links with IdTJob_File set. Context ownership follows GetForJob: one created
        /// here stays open with the results.
        /// </summary>
        public static List<PMS_Job_File> GetOnlyTemplForJob(PMS_Job job, MainContext context = null)
        {
            if (context == null) context = CreateCurrentContext();
            var result = new List<PMS_Job_File>();
            var refs = context.pms_Job_Files
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.IdJob == job.Id && item.IdTJob_File != null);

            foreach (var item in refs)
                result.Add(new PMS_Job_File(item, context));
            return result;
        }

        #region River

        /// <summary>
        /// The file is matched through the ship file record's IdFileInfo against the library file's
        /// Id, and Any runs as a single existence query.
        /// </summary>
        public static bool IsAlreadyExistRelationWithFile(PMS_Job job, PMS_FileLibInfo file)
        {
            using (MainContext context = CreateCurrentContext())
            {
                return context.pms_Job_Files
                    .Where(item => item.IdJob == job.Id && item.pms_FileInfo_Ship.IdFileInfo == file.Id)
                    .Any();
            }
        }

        /// <summary>
        /// True when at least one link row points at this template link.
        /// </summary>
        public static bool IsExistRefFilesUsedThisTRefFile(PMS_TJob_File tRefFile)
        {
            using (MainContext context = CreateCurrentContext())
            {
                return context.pms_Job_Files
                    .Where(item => item.IdTJob_File == tRefFile.Id)
                    .Any();
            }
        }

        /// <summary>
        /// When inCommonContext is true, the wrappers are built on the query's context and it stays
        /// open for them; when false, each wrapper gets no shared context and the context is
        /// disposed after the loop. Owner is set from the included pms_Job, so each result has its
        /// job.
        /// </summary>
        public static List<PMS_Job_File> GetRefFilesUsedThisTRefFile(PMS_TJob_File tRefFile, bool inCommonContext)
        {
            List<PMS_Job_File> result = new List<PMS_Job_File>();
            var context = CreateCurrentContext();
            foreach (var item in context.pms_Job_Files
                .Include(PMS_Job.EntityName).Include(ChangeInfoRecord.EntityName)
                .Where(item => item.IdTJob_File == tRefFile.Id))
            {
                var newItem = inCommonContext ? new PMS_Job_File(item, context) : new PMS_Job_File(item);
                newItem.Owner = new PMS_Job(item.pms_Job);
                result.Add(newItem);
            }
            // Disposed only when no returned wrapper was given this context.
            if (!inCommonContext) context.Dispose();
            return result;
        }

        #endregion
    }
}
