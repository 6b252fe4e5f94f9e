/*
 * Wraps dms_File rows, which hold raw file bytes. Two static helpers read only the byte content:
 * one by the file id carried on a file info object, the other by a file info id through its file
 * navigation. Each helper opens and disposes its own context, so it needs no loaded instance.
 */
using DBServices.EDM;
using DBServices.Files;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.DMS.FileInfo
{
    public class DMS_FileInfoData: FileData<dms_File>
    {
        internal static string EntitySetName => "dms_Files";
        internal static string EntityName => "dms_File";

        public DMS_FileInfoData() : base() { }
        public DMS_FileInfoData(int id) : base(id) { }
        internal DMS_FileInfoData(dms_File entity) : base(entity) { }

        protected override void loadEntityById(int id)
        {
            // Single throws unless exactly one file row has this id.
            _entity = _context.dms_Files.Single(item => item.Id == id);
        }

        internal override MainEntity<dms_File> GetNewMainEntityObject()
        {
            return new DMS_FileInfoData();
        }

        public static Byte[] GetFileData(IChangingEntityFileInfo fileInfo)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Projects only the Data column, so other file columns are not loaded; gives null
                // when no file has fileInfo.IdFile.
                return context.dms_Files.Where(item => item.Id == fileInfo.IdFile).Select(item => item.Data).FirstOrDefault();
            }
        }

        public static Byte[] GetFileData(int idFileInfo)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Goes from the file info row to its file through the navigation, so the caller
                // needs no file id; gives null when no file info has this id.
                return context.dms_FileInfos.Where(item => item.Id == idFileInfo).Select(item => item.dms_File.Data).FirstOrDefault();
            }
        }
    }
}
