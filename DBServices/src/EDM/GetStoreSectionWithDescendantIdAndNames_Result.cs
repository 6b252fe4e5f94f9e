namespace DBServices.EDM
{
    /// <summary>
    /// модель для возвращаемых данных из SP MaintenanceEDM.GetStoreSectionWithDescendantIdAndNames
    /// </summary>
    public class GetStoreSectionWithDescendantIdAndNames_Result
    {
        /// <summary>
        /// Result row of a stored procedure; it is not a tracked table, so changing it never writes
        /// back.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
