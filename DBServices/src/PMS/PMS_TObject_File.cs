/*
 * Links a technical object to a file in the file library by wrapping a pms_TObject_File entity
 * held in the base field _entityObj. The base's generic owner and file ids are exposed here as
 * IdTObject and IdFileInfo. The File and ChangeInfo wrappers are built lazily, and only from
 * navigation properties a loader has already included. Static helpers list the links of one
 * technical object, test whether a link to a given file exists, and test whether other links still
 * use a file. The reference-file members delegate to PMS_Object_File to find the object-level
 * files that use this link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Linq.Expressions;

namespace DBServices.PMS
{
    /// <summary>
    /// Это файл, вложенный непосредственно в техобъект. Все дополнительные свойства владельца файла хранятся здесь.
    /// </summary>
    public class PMS_TObject_File : PMS_TEntity_File
    {
        private PMS_FileLibInfo _File;
        private DBServices.UsualEntity.ChangeInfoRecord _ChangeInfo;

        #region ChangingEntity stuff

        internal static new string EntitySetName { get { return "pms_TObject_Files"; } }

        internal static new string EntityName { get { return "pms_TObject_File"; } }

        /// <summary>
        /// Gives typed access to the base field _entityObj and hides the base _entity, so every
        /// property here works on the pms_TObject_File stored there.
        /// </summary>
        private new DBServices.EDM.pms_TObject_File _entity
        {
            get { return (DBServices.EDM.pms_TObject_File)_entityObj; }
            set { _entityObj = value; }
        }

        #endregion

        public override int Id
        {
            get { return _entity.Id; }
            // Assignments are ignored, so Id always comes from the stored entity.
            set { }
        }

        /// <summary>
        /// Maps the base's owner id onto IdTObject, and the notification uses the base name
        /// IdFileOwner.
        /// </summary>
        public override int IdFileOwner
        {
            get { return _entity.IdTObject; }
            set
            {
                _entity.IdTObject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdFileOwner"));
            }
        }

        /// <summary>
        /// Maps the base's library file id onto IdFileInfo, and the notification uses the base name
        /// IdFileLib.
        /// </summary>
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

        public override DBServices.UsualEntity.ChangeInfoRecord ChangeInfo
        {
            get
            {
                // Created from C_ChangeInfo only when that reference is loaded, as it is after
                // createContextAndEntity or after GetAllForTObject with file info. Otherwise null
                // is returned unless a value was assigned.
                if (_ChangeInfo == null && _entity.C_ChangeInfoReference.IsLoaded)
                    _ChangeInfo = new DBServices.UsualEntity.ChangeInfoRecord(_entity.C_ChangeInfo);
                return _ChangeInfo;
            }
            set
            {
                _ChangeInfo = value;
                RaisePropertyChanged(() => ChangeInfo);
            }
        }

        public override PMS_FileLibInfo File
        {
            get
            {
                // Same lazy rule as ChangeInfo: the wrapper is built only from an already loaded
                // pms_FileLibInfo reference.
                if (_File == null && _entity.pms_FileLibInfoReference.IsLoaded)
                    _File = new PMS_FileLibInfo(_entity.pms_FileLibInfo);
                return _File;
            }
            set
            {
                _File = value;
                RaisePropertyChanged(() => File);
            }
        }

        public PMS_TObject_File()
            : base(EntitySetName)
        {
            _entity = new DBServices.EDM.pms_TObject_File();
        }

        public PMS_TObject_File(int id)
            : base(EntitySetName, id)
        {

        }

        public PMS_TObject_File(int id, DBServices.EDM.MainContext context)
            : base(EntitySetName, id)
        {
        }

        internal PMS_TObject_File(DBServices.EDM.pms_TObject_File entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// Copies only the file and owner ids into a fresh entity. Id, change info and the File
        /// wrapper are left unset, so the result is a new link that still has to be saved.
        /// </summary>
        internal PMS_TObject_File(PMS_TObject_File copyFromObj) : this()
        {
            IdFileLib = copyFromObj.IdFileLib;
            IdFileOwner = copyFromObj.IdFileOwner;
        }

        protected override void createContextAndEntity(int id)
        {
            _context = DBServices.MainEntity.CreateCurrentContext();
            // Includes the link's change info together with the library file's change info and
            // file data. First throws when no row has this id.
            _entity = _context.pms_TObject_Files
                .Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName)

                .Include(String.Format("{0}.{1}", PMS_FileLibInfo.EntityName, DBServices.UsualEntity.ChangeInfoRecord.EntityName))
                .Include(String.Format("{0}.{1}", PMS_FileLibInfo.EntityName, DBServices.UsualEntity.ChangeInfoRecord.EntityName_FileData))
                .First(item => item.Id == id);
        }

        /// <summary>
        /// Returns a blank link typed as T. Because of the "as" cast, the result is null when T
        /// cannot hold a PMS_TObject_File.
        /// </summary>
        public override T SelfConstructor<T>()
        {
            return new PMS_TObject_File() as T;
        }

        public static ObservableCollection<PMS_IRefFile> GetAllForTObject(PMS_TObject tObject, bool WithLoadFileInfo)
        {
            var data = new ObservableCollection<PMS_IRefFile>();
            using (var Context = DBServices.MainEntity.CreateCurrentContext())
            {
                // With WithLoadFileInfo, links come with their change info and file info, sorted
                // by file name. Without it, they are unsorted and their references are not loaded,
                // so File and ChangeInfo return null unless they are assigned.
                var result = WithLoadFileInfo ? Context.pms_TObject_Files
                    .Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName)
                    .Include(String.Format("{0}.{1}", PMS_FileLibInfo.EntityName, DBServices.UsualEntity.ChangeInfoRecord.EntityName))
                    .Where(item => item.IdTObject == tObject.Id)
                    .OrderBy(item => item.pms_FileLibInfo.FileName)
                .ToList()
                : Context.pms_TObject_Files
                    .Where(item => item.IdTObject == tObject.Id)
                .ToList();
                foreach (DBServices.EDM.pms_TObject_File rec in result)
                    data.Add(new PMS_TObject_File(rec));
            }
            return data;
        }

        public static bool IsAlreadyExistRelationWithFile(PMS_TObject tObject, PMS_FileLibInfo file)
        {
            using (var Context = DBServices.MainEntity.CreateCurrentContext())
            {
                // True when this technical object already has a link to the file, matched by ids
                // in a fresh context.
                return Context.pms_TObject_Files.Any(item => item.IdTObject == tObject.Id && item.IdFileInfo == file.Id);
            }
        }

        public static bool IsExistOtherRelationsWithThisFile(PMS_FileLibInfo file, PMS_TObject_File exclusionRelation = null)
        {
            using (var Context = DBServices.MainEntity.CreateCurrentContext())
            {
                var queryFiles = Context.pms_TObject_Files.Where(item => item.IdFileInfo == file.Id);
                // Passing a link as exclusionRelation asks whether any other link uses the file.
                // For example, if a file has links 5 and 7 and 5 is excluded, the result is true.
                if (exclusionRelation != null)
                    queryFiles = queryFiles.Where(item => item.Id != exclusionRelation.Id);
                return queryFiles.Any();
            }
        }

        #region IRefEntity

        public override bool IsExistRefFilesUsedThisTRefFile()
        {
            // Delegates to PMS_Object_File, which owns the query for object-level files that
            // reference this link.
            return PMS_Object_File.IsExistRefFilesUsedThisTRefFile(this);
        }

        public override List<PMS_Entity_File> GetRefFilesUsedThisTRefFile(bool inCommonContext)
        {
            return PMS_Object_File.GetRefFilesUsedThisTRefFile(this, inCommonContext).Cast<PMS_Entity_File>().ToList();
        }

        #endregion

        /// <summary>
        /// Same as the copy constructor: a new, unsaved link with the same file and owner.
        /// </summary>
        public PMS_TObject_File CreateCopy()
        {
            var newRelation = new PMS_TObject_File(this);
            return newRelation;
        }
    }
}
