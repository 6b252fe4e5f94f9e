/*
 * Group entity with a name, two flags and an optional decimal total. It links to its calibrated
 * tables and to the cargo variants' mode rows.
 */
using System;
using System.Collections.Generic;

namespace DBServices.EDM.DYNAMICA
{
    public partial class Group
    {
        /// <summary>
        /// Starts both collections empty, so they are never null after construction or after a load
        /// without Include.
        /// </summary>
        public Group()
        {
            this.NameCalibratedTables = new HashSet<NameCalibratedTable>();
            this.CargoVariantInputModeForGroups = new HashSet<CargoVariantInputModeForGroup>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsOther { get; set; }
        public bool IsCargoVariantsInputModeNotAvailable { get; set; }
        public Nullable<decimal> FreeSurfaceTotal { get; set; }
    
        public virtual ICollection<NameCalibratedTable> NameCalibratedTables { get; set; }
        public virtual ICollection<CargoVariantInputModeForGroup> CargoVariantInputModeForGroups { get; set; }
    }
}
