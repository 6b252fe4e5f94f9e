/*
 * Wraps a dms_File entity so it can be handled as main-entity data. The object either creates a
 * new entity, loads one by id through a context it keeps, or wraps an entity it is given. Separate
 * static helpers open a short-lived context and read only the stored bytes.
 */
using DBServices.EDM;
using System;
using System.Linq;

namespace DBServices.DMS {
    /// <summary>
    /// Represntuje zodpovedajuci Entity k danemu _entity objektu DMS_FileData.
    /// </summary>
    public class DMS_FileData : FileData<dms_File> {
        /// <summary>
        /// Hides the base member; this set name is what each constructor passes to the base.
        /// </summary>
        internal static new string EntitySetName { get { return "dms_Files"; } }
        internal static new string EntityName { get { return "dms_File"; } }

        private dms_File _entity {
            get { return (dms_File)_entityObj; }
            set { _entityObj = value; }
        }

        public DMS_FileData()
            : base(EntitySetName) {
            _entity = new dms_File();
        }
        public DMS_FileData(int id)
            : base(EntitySetName, id) {
        }

        internal DMS_FileData(dms_File entity)
            : base(EntitySetName, entity) {
        }

        /// <summary>
        /// Single throws when no row, or more than one row, has the id; the context is kept in
        /// _context for later use.
        /// </summary>
        protected override void createContextAndEntity(int id) {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.dms_Files.Single(item => item.Id == id);
        }

        #region implementacia MainEntity:
        internal override MainEntity GetNewMainEntityObject() {
            return new DMS_FileData();
        }
        #endregion implementacia

        /// <summary>
        /// Looks up by the file id held in the info object and returns null when no file matches.
        /// </summary>
        public static byte[] GetFileData(DMS_FileInfo fileInfo) { 
            using (var context = MainEntity.CreateCurrentContext()) {
                return context.dms_Files.Where(item => item.Id == fileInfo.IdFile).Select(item => item.Data).FirstOrDefault();
            }
        }
        /// <summary>
        /// Takes the id of a file-info row, not of a file, and reaches the bytes through its
        /// dms_File link.
        /// </summary>
        public static byte[] GetFileData(int idFileInfo) {
            using (var context = MainEntity.CreateCurrentContext()) {
                return context.dms_FileInfos.Where(item => item.Id == idFileInfo).Select(item => item.dms_File.Data).FirstOrDefault();
            }
        }
    }



}
