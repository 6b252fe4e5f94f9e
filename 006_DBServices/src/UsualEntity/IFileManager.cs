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
            // The same byte array reference is assigned, so the source and target share one
            // buffer.
            fileResult.FileData = file.FileData;
            fileResult.Description = file.Description;

            // The target keeps a link to its source through IdFile, taken from the source Id, not
            // from its IdFile.
            fileResult.IdFile = file.Id;
        }
        #endregion
    }
}
