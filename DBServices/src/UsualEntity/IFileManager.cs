namespace DBServices.UsualEntity
{
    /// <summary>
    /// Методы работы с файлами
    /// </summary>
    static class IFileManager
    {
        #region CopyFrom
        /// <summary>
        /// Обновить Схожие свойства
        /// </summary>
        /// <param name="fileResult">целевой файл</param>
        /// <param name="file">файл источник</param>
        public static void CopyFrom<TFile>(TFile file, TFile fileResult)
            where TFile : IFile
        {
            //общие свойства
            fileResult.FileName = file.FileName;
            // Size is copied from the source as is and is not recalculated from FileData.
            fileResult.FileSize = file.FileSize;
            fileResult.FileExtension = file.FileExtension;
            // The target keeps the content link of its source through IdFile, taken from the
            // source IdFile. It is set before FileData, because setting FileData on a record
            // without content builds that content from IdFile.
            fileResult.IdFile = file.IdFile;
            // The same byte array reference is assigned, so the source and target share one
            // buffer.
            fileResult.FileData = file.FileData;
            fileResult.Description = file.Description;
        }
        #endregion
    }
}
