/*
 * Entity for a ship cargo variant. It holds scalar settings, a default flag and two child
 * collections that the wrapper class exposes as lists.
 */
using System.Collections.Generic;

namespace DBServices.EDM.DYNAMICA
{
    public partial class CargoVariantForShip
    {
        /// <summary>
        /// Starts both collections empty, so a load without Include yields empty collections rather
        /// than null, and the wrapper's getters can iterate them directly.
        /// </summary>
        public CargoVariantForShip()
        {
            this.CargoVariantForTanks = new HashSet<CargoVariantForTank>();
            this.CargoVariantInputModeForGroups = new HashSet<CargoVariantInputModeForGroup>();
        }
    
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsIcing { get; set; }
        public bool IsUseEquipage { get; set; }
        public decimal SeawaterDensity { get; set; }
        public bool IsDefaultData { get; set; }
    
        public virtual ICollection<CargoVariantForTank> CargoVariantForTanks { get; set; }
        public virtual ICollection<CargoVariantInputModeForGroup> CargoVariantInputModeForGroups { get; set; }
    }
}
