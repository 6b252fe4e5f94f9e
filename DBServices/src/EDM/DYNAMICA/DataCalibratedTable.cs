/*
 * One row of a calibrated table's data. The row has nullable decimal columns and belongs to a
 * NameCalibratedTable.
 */
using System;

namespace DBServices.EDM.DYNAMICA
{
    public partial class DataCalibratedTable
    {
        public int Id { get; set; }
        public Nullable<decimal> LEVEL_LOWER_POINT { get; set; }
        public Nullable<decimal> VCOMPARTMENT { get; set; }
        public Nullable<decimal> CORDINATE_CENTER_VOLUME_X { get; set; }
        public Nullable<decimal> CORDINATE_CENTER_VOLUME_Y { get; set; }
        public Nullable<decimal> CORDINATE_CENTER_VOLUME_Z { get; set; }
        public Nullable<decimal> AREA { get; set; }
        public Nullable<decimal> CORDINATE_CENTER_AREA_X { get; set; }
        public Nullable<decimal> CORDINATE_CENTER_AREA_Y { get; set; }
        public Nullable<decimal> MOMENT_INERTIA_X { get; set; }
        public Nullable<decimal> MOMENT_INERTIA_Y { get; set; }
        /// <summary>
        /// Required key to the owning NameCalibratedTable; that table's DataCalibratedTables
        /// collection is the reverse side of this link.
        /// </summary>
        public int IdNameCalibratedTables { get; set; }
    
        public virtual NameCalibratedTable NameCalibratedTable { get; set; }
    }
}
