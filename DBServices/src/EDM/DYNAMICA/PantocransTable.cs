/*
 * Row holding an optional Grade integer and optional decimals Value and T, with no relations.
 */
using System;

namespace DBServices.EDM.DYNAMICA
{
    public partial class PantocransTable
    {
        public int Id { get; set; }
        public Nullable<int> Grade { get; set; }
        public Nullable<decimal> Value { get; set; }
        public Nullable<decimal> T { get; set; }
    }
}
