namespace DBServices.PMS
{
    /// <summary>
    /// Тип владельца файла.
    /// </summary>
    public enum FileOwnerTypeVariant
    {
        /// <summary>
        /// None is 0, so an unset value reads as no owner.
        /// </summary>
        None = 0,
        Object = 1,
        Job = 2,
        Spare = 3
    }

    /// <summary>
    /// Тип записи истории работы.
    /// </summary>
    public enum JobHistRecordType
    {
        Executed = 0,
        Postponed = 1,
        Restart = 2,
        Stopped = 3
    }

    /// <summary>
    /// Результат планирования работы.
    /// </summary>
    public enum JobPlanResult
    {
        None = 0,
        NotExecuted = 1,
        Executed = 2,
        Deleted = 3
    }

    /// <summary>
    /// Состояние работы.
    /// </summary>
    public enum JobStatus
    {
        /// <summary>
        /// Numbering starts at 1 and None is the last value, so the default 0 is not a defined
        /// status.
        /// </summary>
        Overdue = 1,
        Notification = 2,
        Postponed = 3,
        Stopped = 4,
        None = 5
    }
}
