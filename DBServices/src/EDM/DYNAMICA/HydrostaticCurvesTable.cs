/*
 * Row of nullable decimal columns keyed by Id. It has no foreign keys or navigation properties, so
 * every column may hold null and the row stands alone.
 */
using System;

namespace DBServices.EDM.DYNAMICA
{
    public partial class HydrostaticCurvesTable
    {
        public int Id { get; set; }
        public Nullable<decimal> T { get; set; }
        public Nullable<decimal> D { get; set; }
        public Nullable<decimal> V { get; set; }
        public Nullable<decimal> XC { get; set; }
        public Nullable<decimal> ZC { get; set; }
        public Nullable<decimal> S { get; set; }
        public Nullable<decimal> XF { get; set; }
        public Nullable<decimal> IX { get; set; }
        public Nullable<decimal> IYF { get; set; }
        public Nullable<decimal> ZMB { get; set; }
        public Nullable<decimal> DELTA { get; set; }
        public Nullable<decimal> ALPHA { get; set; }
        public Nullable<decimal> BETTA { get; set; }
        public Nullable<decimal> OMEGA { get; set; }
        public Nullable<decimal> RB { get; set; }
        public Nullable<decimal> RL { get; set; }
    }
}
