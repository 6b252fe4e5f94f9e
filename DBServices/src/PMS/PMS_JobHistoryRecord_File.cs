/*
 * Wraps one link row between a job history record and a file description, exposing its keys as
 * bindable properties and the linked file info as a lazily built wrapper. An instance loaded by id
 * pulls the file info in the same query, so File is ready at once. Other instances only get a File
 * once the entity's reference is loaded or one is assigned. GetAllForJobHistoryRecord works in the
 * other direction: it reads every file linked to one record, sorted by name.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

using DBServices.EDM;

namespace DBServices.PMS
{
    public class PMS_JobHistoryRecord_File : PMS_RefFileInfo
    {
        private PMS_FileInfoManagedByShip _File;

        internal static string EntitySetName
        {
            get { return "pms_JobHistoryRecord_Files"; }
        }

        internal static string EntityName
        {
            get { return "pms_JobHistoryRecord_File"; }
        }

        private pms_JobHistoryRecord_File _entity
        {
            get
            {
                return (pms_JobHistoryRecord_File)_entityObj;
            }
            set
            {
                _entityObj = value;
            }
        }

        public override int Id
        {
            get
            {
                return _entity.Id;
            }
            set
            {
                _entity.Id = value;
            }
        }
        public override int IdFile
        {
            get
            {
                return _entity.IdFile;
            }
            set
            {
                _entity.IdFile = value;
                RaisePropertyChanged<int>(() => IdFile);
            }
        }
        public int IdJobHistoryRecord
        {
            get
            {
                return _entity.IdJobHistoryRecord;
            }
            set
            {
                _entity.IdJobHistoryRecord = value;
                RaisePropertyChanged<int>(() => IdJobHistoryRecord);
            }
        }

        #region Связанные объекты
        /// <summary>
        /// IdOwner is the generic owner key the base type works with. Here it reads and writes
        /// IdJobHistoryRecord, so setting it also raises that property's change notification.
        /// </summary>
        public override int IdOwner
        {
            get
            {
                return IdJobHistoryRecord;
            }
            set
            {
                IdJobHistoryRecord = value;
            }
        }

        /// <summary>
        /// The wrapper is built from the entity's navigation once and then cached. If the reference
        /// is not loaded, the getter returns null and tries again on the next read. The setter only
        /// replaces the cached wrapper and leaves IdFile unchanged. Any value that is not a
        /// PMS_FileInfoManagedByShip is stored as null.
        /// </summary>
        public override PMS_IFileInfo File
        {
            get
            {
                if (_File == null && _entity.pms_FileInfoManagedByShipReference.IsLoaded)
                    _File = new PMS_FileInfoManagedByShip(_entity.pms_FileInfoManagedByShip);
                return _File;
            }
            set
            {
                _File = value as PMS_FileInfoManagedByShip;

                RaisePropertyChanged<PMS_IFileInfo>(() => File);
            }
        }
        #endregion

        public PMS_JobHistoryRecord_File() : base (EntitySetName)
        {
            _entity = new pms_JobHistoryRecord_File();
        }
        public PMS_JobHistoryRecord_File(int id) : base(EntitySetName, id) { }
        internal PMS_JobHistoryRecord_File(pms_JobHistoryRecord_File entity)
            : base(EntitySetName, entity) { }
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Include loads the linked file info together with the row, so the File getter finds
            // the reference loaded. Single throws when no row, or more than one row, has this id.
            _entity = _context.pms_JobHistoryRecord_Files.Include(PMS_FileInfoManagedByShip.EntityName).Single(item => item.Id == id);
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new PMS_JobHistoryRecord_File();
        }

        /// <summary>
        /// The record must not be null, since its Id is read. The query runs and every wrapper is
        /// built inside the using block, before the context is disposed. A record with no linked
        /// files yields an empty collection.
        /// </summary>
        public static ObservableCollection<PMS_IFileInfo> GetAllForJobHistoryRecord(PMS_JobHistoryRecord jobHistRecord)
        {
            var files = new ObservableCollection<PMS_IFileInfo>();
            using (var context = CreateCurrentContext())
            {
                var files_fileInfos_all = from item in context.pms_JobHistoryRecord_Files
                                          where item.IdJobHistoryRecord == jobHistRecord.Id
                                          select item.pms_FileInfoManagedByShip;

                var files_fileInfos = files_fileInfos_all.OrderBy(item => item.FileName);

                foreach (var entity in files_fileInfos)
                    files.Add(new PMS_FileInfoManagedByShip(entity));
            }
            return files;
        }
    }
}
