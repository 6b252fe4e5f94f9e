/*
 * Joins IFileExportImport and IFile with a change-info record, kept both as an int id and as a
 * ChangeInfoRecord; CopyFrom only accepts another IChangingEntityFileInfo.
 */
using DBServices.UsualEntity;

namespace DBServices.Files
{
    public interface IChangingEntityFileInfo : IFileExportImport, IFile
    {
        int IdChangeInfoFileData { get; set; }
        ChangeInfoRecord ChangeInfoFileData { get; set; }
        void LoadChangeInfoFileDataWithUsers();
        void CopyFrom<TFile>(TFile file) where TFile : IChangingEntityFileInfo;
    }
}
