namespace DBServices.EDM
{
    /// <summary>
    /// Данные файла.
    /// </summary>
    public interface IC_FileData
    {
        /// <summary>
        /// Идентификатор записи.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Данные.
        /// </summary>
        byte[] Data { get; set; }
    }
}
