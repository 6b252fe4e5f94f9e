namespace DBServices.FENLATIA
{
    /// <summary>
    /// Тип инспекции, доступный пользователю для загрузки (группа прав пользователя).
    /// </summary>
    public enum InspectionType
    {
        /// <summary>
        /// Инспекция компании.
        /// </summary>
        CompanyAudit,
        
        /// <summary>
        /// Инспекиця судна.
        /// </summary>
        ShipInspection
    }
}
