/*
 * Named calibrated table that may belong to a Group. It owns data rows and is referred to by tank
 * rows in cargo variants.
 */
using System;
using System.Collections.Generic;

namespace DBServices.EDM.DYNAMICA
{
    public partial class NameCalibratedTable
    {
        public NameCalibratedTable()
        {
            this.DataCalibratedTables = new HashSet<DataCalibratedTable>();
            this.CargoVariantForTanks = new HashSet<CargoVariantForTank>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a table can exist without any Group.
        /// </summary>
        public Nullable<int> IdGroup { get; set; }
    
        public virtual ICollection<DataCalibratedTable> DataCalibratedTables { get; set; }
        public virtual Group Group { get; set; }
        public virtual ICollection<CargoVariantForTank> CargoVariantForTanks { get; set; }
    }
}
