/*
 * Wraps a pms_File row as a FileData object and also reads raw file bytes without building one.
 * Instances load through the base class's shared _context, while both GetFileData overloads open
 * their own context and dispose it once the query returns.
 */
using DBServices.Files;
using DBServices.EDM;
using System;
using System.Linq;

namespace DBServices.PMS.FileInfo
{
    public class PMS_FileInfoData : FileData<pms_File>
    {
        internal static string EntitySetName
        {
            get { return "pms_Files"; }
        }
        internal static string EntityName { get { return "pms_File"; } }

        public PMS_FileInfoData() : base() { }
        public PMS_FileInfoData(int id) : base(id) { }
        internal PMS_FileInfoData(pms_File entity) : base(entity) { }

        protected override void loadEntityById(int id)
        {
            // Single throws when no row, or more than one row, has this id.
            _entity = _context.pms_Files.Single(item => item.Id == id);
        }

        internal override MainEntity<pms_File> GetNewMainEntityObject()
        {
            return new PMS_FileInfoData();
        }
        public static byte[] GetFileData(IChangingEntityFileInfo fileInfo)
        {
            using (var context = MainContext.CreateCurrentContext())
            {
                // Returns null when no pms_File has the given IdFile.
                return context.pms_Files.Where(item => item.Id == fileInfo.IdFile).Select(item => item.Data).FirstOrDefault();
            }
        }

        public static byte[] GetFileData(int idFileInfo)
        {
            using (var context = MainContext.CreateCurrentContext())
            {
                // The id here is a pms_FileInfos id, and the bytes come through its linked
                // pms_File row.
                return context.pms_FileInfos.Where(item => item.Id == idFileInfo).Select(item => item.pms_File.Data).FirstOrDefault();
            }
        }
    }
}
