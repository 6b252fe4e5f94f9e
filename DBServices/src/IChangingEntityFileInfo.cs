using DBServices.UsualEntity;

namespace DBServices
{
    /// <summary>
    /// Combines file export/import with a link to the change history record kept for the file data.
    /// </summary>
    public interface IChangingEntityFileInfo : IFileExportImport, IFile
    {
        /// <summary>
        /// Идентификатор записи с историей изменяемости.
        /// </summary>
        int IdChangeInfoFileData { get; set; }

        /// <summary>
        /// История изменяемости.
        /// </summary>
        ChangeInfoRecord ChangeInfoFileData { get; set; }
    }

    /// <summary>
    /// Информация о файле с историей изменяемости над сущностью EDM типа IC_FileInfoEntity.
    /// </summary>
    public interface IChangingEntityFileInfo<IC_FileInfoEntity> : IChangingLogRecord<IC_FileInfoEntity>, IChangingEntityFileInfo
    {
    }
}
