namespace DBServices.EDM
{
    /// <summary>
    /// Информация о файле.
    /// </summary>
    public interface IC_FileInfo : IC_FileInfoWithChangeInfoFileData
    {
        /// <summary>
        /// Имя файла.
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// Описание.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Размер файла.
        /// </summary>
        int? FileSize { get; set; }

        /// <summary>
        /// Расширение файла.
        /// </summary>
        string FileExtension { get; set; }

        /// <summary>
        /// Идентификатор данных файла.
        /// </summary>
        int IdFile { get; set; }
    }
}
