namespace FileSystemWorker
{
    /// <summary>
    /// Позволяет передавать информацию о файле между объектами
    /// </summary>
    public interface IFile
    {
        /// <summary>
        /// Имя файла
        /// </summary>
        string FileName { set; get; }
        /// <summary>
        /// Размер файла
        /// </summary>
        int? FileSize { set; get; }
        /// <summary>
        /// Расширение файла
        /// </summary>
        string FileExtension { set; get; }
        /// <summary>
        /// Файл в бинарном виде
        /// </summary>
        byte[] FileDataBytes { set; get; }
        /// <summary>
        /// Полное имя файла (имя_файла + расширение_файла)
        /// </summary>
        string FileFullName { get; }
        /// <summary>
        /// Загружены ли данные файла
        /// </summary>
        bool IsFileDateLoaded { get; }
        /// <summary>
        /// Загружает файл
        /// </summary>
        void LoadFileData();
    }
}
