/*
 * Entity tying a cargo variant to a Group through two int keys and their navigations, with Mode
 * stored as a plain int.
 */
namespace DBServices.EDM.DYNAMICA
{
    public partial class CargoVariantInputModeForGroup
    {
        public int Id { get; set; }
        public int IdCargoVariantForShip { get; set; }
        public int IdGroup { get; set; }
        public int Mode { get; set; }
    
        public virtual CargoVariantForShip CargoVariantForShip { get; set; }
        public virtual Group Group { get; set; }
    }
}
