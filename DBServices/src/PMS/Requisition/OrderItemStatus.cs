namespace DBServices.PMS.Requisition
{
    /// <summary>
    /// Members take implicit values 0 to 5, so inserting or reordering members changes later
    /// numbers.
    /// </summary>
    public enum OrderItemStatus
    {
        /// <summary>
        /// Подтверждён
        /// </summary>
        Confirmed,
        /// <summary>
        /// Отказано
        /// </summary>
        Rejected,
        /// <summary>
        /// На доставке
        /// </summary>
        Delivery,
        /// <summary>
        /// Закрыта
        /// </summary>
        Closed,
        /// <summary>
        /// Не подтверждён
        /// </summary>
        NotConfirmed,
        /// <summary>
        /// Подтверждён судном
        /// </summary>
        ConfirmedByShip
    }
}
