/*
 * Row of two nullable decimal columns keyed by Id, with no relations.
 */
using System;

namespace DBServices.EDM.DYNAMICA
{
    public partial class CriterionsTable
    {
        public int Id { get; set; }
        public Nullable<decimal> T { get; set; }
        public Nullable<decimal> ZG { get; set; }
    }
}
