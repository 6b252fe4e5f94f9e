/*
 * Row that stores a named scheme as a byte array, keyed by int Id and also carrying a Guid IdUniq.
 */
using System;

namespace DBServices.EDM.DYNAMICA
{
    public partial class ShipScheme
    {
        public int Id { get; set; }
        public System.Guid IdUniq { get; set; }
        public string SchemeName { get; set; }
        public byte[] SchemeData { get; set; }
    }
}
