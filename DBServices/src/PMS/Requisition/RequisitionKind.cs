namespace DBServices.PMS.Requisition
{
    /// <summary>
    /// Spare is 0 and Job is 1; add new members only at the end.
    /// </summary>
    public enum RequisitionKind
    {
        /// <summary>
        /// ЗИП
        /// </summary>
        Spare,
        /// <summary>
        /// Наряд
        /// </summary>
        Job
    }
}
