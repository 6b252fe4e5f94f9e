/*
 * Row of required decimal columns, including L, Height, Width and three HOLE_ columns, with no
 * relations.
 */
namespace DBServices.EDM.DYNAMICA
{
    public partial class ShipData
    {
        public int Id { get; set; }
        public decimal L { get; set; }
        public decimal Height { get; set; }
        public decimal Width { get; set; }
        public decimal HOLE_X { get; set; }
        public decimal HOLE_Y { get; set; }
        public decimal HOLE_Z { get; set; }
    }
}
