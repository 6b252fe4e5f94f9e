/*
 * Standalone row with a name, a weight, three moment columns and an optional int Type; it has no
 * navigation properties.
 */
using System;

namespace DBServices.EDM.DYNAMICA
{
    public partial class ConstantCargo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Weight { get; set; }
        public decimal MOMENT_X { get; set; }
        public decimal MOMENT_Y { get; set; }
        public decimal MOMENT_Z { get; set; }
        public Nullable<int> Type { get; set; }
    }
}
