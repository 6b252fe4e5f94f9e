namespace DBServices.EDM
{
    /// <summary>
    /// Информация о файле с историей изменяемости записи и данных файла.
    /// </summary>
    public interface IC_FileInfoWithChangeInfo : IC_LogRecordWithChangeInfo, IC_FileInfoWithChangeInfoFileData
    {
    }

    /// <summary>
    /// Информация о файле с историей изменяемости и идентификатором записи во внешней базе.
    /// </summary>
    public interface IC_FileInfoWithChangeInfoAndIDOuter : IC_FileInfoWithChangeInfo, IC_EntityWithChangeInfo
    {
    }
}
