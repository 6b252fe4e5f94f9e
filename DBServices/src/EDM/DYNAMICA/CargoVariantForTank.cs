/*
 * Entity for one tank's values within a cargo variant. It holds nullable decimal columns plus two
 * required int keys.
 */
using System;

namespace DBServices.EDM.DYNAMICA
{
    public partial class CargoVariantForTank
    {
        public int Id { get; set; }
        public int IdCargoVariantForShip { get; set; }
        public int IdTank { get; set; }
        public Nullable<decimal> Level { get; set; }
        public Nullable<decimal> Density { get; set; }
        public Nullable<decimal> Weight { get; set; }
        public Nullable<decimal> Volume { get; set; }
        public Nullable<decimal> X { get; set; }
        public Nullable<decimal> Y { get; set; }
        public Nullable<decimal> Z { get; set; }
        public Nullable<decimal> IX { get; set; }
    
        /// <summary>
        /// Navigations back to the owning variant and to a NameCalibratedTable, whose
        /// CargoVariantForTanks collection is the reverse side.
        /// </summary>
        public virtual CargoVariantForShip CargoVariantForShip { get; set; }
        public virtual NameCalibratedTable NameCalibratedTable { get; set; }
    }
}
