namespace DBServices.UsualEntity
{
    /// <summary>
    /// Values start at 1, so a default of 0 matches no member. Each value is explicit, so
    /// reordering members keeps the numbers.
    /// </summary>
    public enum EntityState
    {
        /// <summary>
        /// Ожидает обработки и не может быть использована
        /// </summary>
        Waiting = 1,
        /// <summary>
        /// Ожидает подтверждения (то же, что Waiting)
        /// </summary>
        WaitConfirmation = 1,
        /// <summary>
        /// Нормальная, но может быть только отредактирована
        /// </summary>
        NormalOnlyEdit = 2,
        /// <summary>
        /// Черновик: может быть только отредактирован (то же, что NormalOnlyEdit)
        /// </summary>
        Draft = 2,
        /// <summary>
        /// Создание, изменение, удаление (то же, что NormalOnlyEdit)
        /// </summary>
        CreatingChangingDeleting = 2,
        /// <summary>
        /// Нормальная, но может быть только использована
        /// </summary>
        NormalOnlyUse = 3,
        /// <summary>
        /// Подтверждена (то же, что NormalOnlyUse)
        /// </summary>
        Confirm = 3,
        /// <summary>
        /// Подтверждена (то же, что NormalOnlyUse)
        /// </summary>
        Confirmed = 3,
        /// <summary>
        /// Нормальная, может быть и использована и отредактирована
        /// </summary>
        Normal = 4,
        /// <summary>
        /// Удалена
        /// </summary>
        Deleted = 5
    }
}
