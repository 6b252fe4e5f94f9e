namespace DBServices.EDM
{
    /// <summary>
    /// Сущность с историей изменяемости.
    /// </summary>
    public interface IC_EntityWithChangeInfo : IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Идентификатор записи во внешней базе.
        /// </summary>
        int? IDOuter { get; set; }
    }
}
