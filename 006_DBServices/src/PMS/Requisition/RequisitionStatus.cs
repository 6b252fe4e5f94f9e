namespace DBServices.PMS.Requisition
{
    /// <summary>
    /// Creating is 0 and Created is 1; the closed states are pinned to 5 and 6, leaving 2 to 4
    /// unused.
    /// </summary>
    public enum RequisitionStatus
    {
        /// <summary>
        /// Создаётся
        /// </summary>
        Creating,
        /// <summary>
        /// Создана
        /// </summary>
        Created,
        /// <summary>
        /// Закрыта на судне
        /// </summary>
        ClosedByShip = 5,
        /// <summary>
        /// Закрыта в компании
        /// </summary>
        ClosedByCompany = 6
    }
}
