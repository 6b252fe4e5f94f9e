/*
 * Declares a contract for a file record: metadata fields, byte content, and a method to load that
 * content; a derived interface adds saving during import under a list of shared contexts.
 */
using System.Collections.Generic;

namespace DBServices.UsualEntity
{
    public interface IFile
    {
        int Id { get; set; }

        string FileName { get; set; }

        string Description { get; set; }

        int? FileSize { get; set; }

        string FileExtension { get; set; }

        int IdFile { get; set; }

        byte[] FileData { get; set; }

        string FileFullName { get; }

        bool IsFileDataUploaded { get; }

        bool IsFileDateLoaded { get; }

        void LoadFileData();
    }

    public interface IFileExportImport: IFile
    {
        /// <summary>
        /// The list is passed by ref, so an implementation can replace the caller's list object as
        /// well as change its items.
        /// </summary>
        void SaveByImportInTransact(ref List<UsedContext> listUsedContext); 
    }
}
