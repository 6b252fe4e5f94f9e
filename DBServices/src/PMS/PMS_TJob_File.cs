/*
 * Links a PMS_TJob to a file library entry as a PMS_TEntity_File over an EDM pms_TJob_File record.
 * IdFileOwner and IdFileLib map to the record's IdTJob and IdFileInfo columns, and notifications
 * use the property names, not the column names. ChangeInfo and File wrap related records lazily,
 * and only when those references were loaded with the record; loading by id and
 * GetAllForTJobWithFullInfo include them for that reason. Static checks report whether a given
 * task-file link, or any other link to a file, already exists. The instance methods hand this link
 * to PMS_Job_File to find the job-file links built from it.
 */
using DBServices.UsualEntity;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace DBServices.PMS
{
    public class PMS_TJob_File : PMS_TEntity_File
    {
        #region Fields
        internal static string EntitySetName { get { return "pms_TJob_Files"; } }
        internal static string EntityName { get { return "pms_TJob_File"; } }

        /// <summary>
        /// Casts the base field _entityObj, so a record of another type there makes every member
        /// throw.
        /// </summary>
        private EDM.pms_TJob_File _entity
        {
            get { return (EDM.pms_TJob_File)_entityObj; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// The setter discards its value, so the id comes only from the stored record.
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            set { }
        }

        public override int IdFileOwner
        {
            get { return _entity.IdTJob; }
            set
            {
                _entity.IdTJob = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdFileOwner"));
            }
        }

        public override int IdFileLib
        {
            get { return _entity.IdFileInfo; }
            set
            {
                _entity.IdFileInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdFileLib"));
            }
        }

        public override int IdChangeInfo
        {
            get { return _entity.IdChangeInfo; }
            set
            {
                _entity.IdChangeInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo"));
            }
        }
        private ChangeInfoRecord _ChangeInfo;
        /// <summary>
        /// On first read, the wrapper is built only if C_ChangeInfoReference is already loaded;
        /// otherwise null is returned and nothing is queried. Once cached, later reference loads
        /// are not seen. Setting replaces the cache but changes neither IdChangeInfo nor the
        /// record.
        /// </summary>
        public override ChangeInfoRecord ChangeInfo
        {
            get
            {
                if ((_ChangeInfo == null) && (_entity.C_ChangeInfoReference.IsLoaded))
                    _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                RaisePropertyChanged<ChangeInfoRecord>(() => ChangeInfo);
            }
        }


        private PMS_FileLibInfo _File;
        /// <summary>
        /// The same lazy rule as ChangeInfo, using pms_FileLibInfoReference; setting a file leaves
        /// IdFileLib unchanged.
        /// </summary>
        public override PMS_FileLibInfo File
        {
            get
            {
                if ((_File == null) && (_entity.pms_FileLibInfoReference.IsLoaded))
                    _File = new PMS_FileLibInfo(_entity.pms_FileLibInfo);
                return _File;
            }
            set
            {
                _File = value;
                RaisePropertyChanged<PMS_FileLibInfo>(() => File);
            }
        }
        #endregion
        #region ClassConstructors
        public PMS_TJob_File() : base(EntitySetName)
        {
            _entity = new EDM.pms_TJob_File();
        }

        public PMS_TJob_File(int id) : base(EntitySetName, id)
        {
        }

        internal PMS_TJob_File(EDM.pms_TJob_File entity)
            : base(EntitySetName, entity)
        {
        }

        internal PMS_TJob_File(EDM.pms_TJob_File entity, EDM.MainContext context)
            : base(EntitySetName, entity, context)
        {
        }
        /// <summary>
        /// Конструктор, создающий заготовку на основе этого объекта.
        /// Копируются только IdFileLib и IdFileOwner.
        /// Id, IdChangeInfo, File - не копируются! 
        /// </summary>
        internal PMS_TJob_File(PMS_TJob_File copyFromObj)
            : this()
        {
            // Assigning through the properties raises a PropertyChanged event on the new object
            // for each of the two ids.
            IdFileLib = copyFromObj.IdFileLib;
            IdFileOwner = copyFromObj.IdFileOwner;
        }
        #endregion
        #region AbstractMethodRealization
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Include paths are entity names joined by a dot, so the file entry, its change info
            // and its file data load in the same query as the link. First throws when the id is
            // absent.
            _entity = _context.pms_TJob_Files.Include(ChangeInfoRecord.EntityName).
                            Include(PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName).
                            Include(PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName_FileData).
                            Where(item => item.Id == id).First();
        }
        /// <summary>
        /// The as cast yields null when T is not compatible with PMS_TJob_File.
        /// </summary>
        public override T SelfConstructor<T>()
        {
            return new PMS_TJob_File() as T;
        }
        #endregion
        /// <summary>
        /// Список связей данного задания с файлами. Сортировано по имени файла. 
        /// Полноценные классы. 
        /// </summary>
        public static ObservableCollection<PMS_IRefFile> GetAllForTJobWithFullInfo(PMS_TJob tJob)
        {
            var output = new ObservableCollection<PMS_IRefFile>();
            using (var context = CreateCurrentContext())
            {
                // Includes change info for the link and for the file, but not the file data that
                // loading by id includes; the ordering by file name runs in the database. The
                // context is disposed before the wrappers are returned.
                var ica = context.pms_TJob_Files.Include(ChangeInfoRecord.EntityName).Include(PMS_FileLibInfo.EntityName + "." + ChangeInfoRecord.EntityName).
                    Where(item => item.IdTJob == tJob.Id).OrderBy(item => item.pms_FileLibInfo.FileName);
                foreach (var item in ica)
                    output.Add(new PMS_TJob_File(item));
            }
            return output;
        }
        /// <summary>
        /// Узнать, существует ли уже связь данного задания и файла.
        /// </summary>
        public static bool IsAlreadyExistRelationWithFile(PMS_TJob tJob, PMS_FileLibInfo file)
        {
            using (var context = MainEntity.CreateCurrentContext())
            {
                return context.pms_TJob_Files.Where(item => item.IdTJob == tJob.Id && item.IdFileInfo == file.Id).Any();
            }
        }
        /// <summary>
        /// Узнать, существует ли какие-либо еще связи данного файла, за исключением переданной связи
        /// </summary>
        public static bool IsExistOtherRelationsWithThisFile(PMS_FileLibInfo file, PMS_TJob_File exclusionRelation = null)
        {
            // Reads the id of the first other link, and a result above zero means one exists. If a
            // file has links 7 and 9 and link 7 is excluded, idRef is 9 and the answer is true;
            // with only link 7, idRef is 0 and the answer is false.
            int idRef = 0;
            using (var context = MainEntity.CreateCurrentContext())
            {
                var iQuer = context.pms_TJob_Files.Where(item => item.IdFileInfo == file.Id);
                if (exclusionRelation != null)
                    iQuer = iQuer.Where(item => item.Id != exclusionRelation.Id);
                idRef = iQuer.Select(item => item.Id).FirstOrDefault();
            }
            return idRef > 0;
        }
        /// <summary>
        /// Проверяет, существуют ли производные экземпляры связей типа работа-файл от этого типа связей
        /// </summary>
        public override bool IsExistRefFilesUsedThisTRefFile()
        {
            return PMS_Job_File.IsExistRefFilesUsedThisTRefFile(this);
        }
        /// <summary>
        /// Возвращает производные экземпляры связей типа работа-файл от этого типа связей
        /// </summary>
        public override List<PMS_Entity_File> GetRefFilesUsedThisTRefFile(bool inCommonContext)
        {
            return PMS_Job_File.GetRefFilesUsedThisTRefFile(this, inCommonContext).Cast<PMS_Entity_File>().ToList();
        }
        /// <summary>
        /// Without a context argument, a new one is created and not disposed here. Every wrapper is
        /// bound to whichever context is used, and no Include is applied, so ChangeInfo and File
        /// read null unless those references are loaded some other way.
        /// </summary>
        public static List<PMS_TJob_File> GetForTJob(PMS_TJob job, EDM.MainContext context = null)
        {
            if (context == null)
                context = MainEntity.CreateCurrentContext();
            var output = new List<PMS_TJob_File>();
            var iQuer = context.pms_TJob_Files.Where(item => item.IdTJob == job.Id);
            foreach (var item in iQuer)
                output.Add(new PMS_TJob_File(item, context));
            return output;
        }
        /// <summary>
        /// Создает копию этой связи без Id, IdChangeInfo и файла.
        /// </summary>
        public PMS_TJob_File CreateCopy()
        {
            var output = new PMS_TJob_File(this);
            return output;
        }
    }
}
