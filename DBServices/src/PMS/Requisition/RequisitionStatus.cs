namespace DBServices.PMS.Requisition
{
    /// <summary>
    /// Creating is 0 and Created is 1, the sending and confirming states 2 to 4; the closed states
    /// are pinned to 5 and 6.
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
        /// Готова к отправке
        /// </summary>
        ReadyToSend = 2,
        /// <summary>
        /// Отправлена
        /// </summary>
        Send = 3,
        /// <summary>
        /// Подтверждена компанией
        /// </summary>
        ConfirmedByCompany = 4,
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
