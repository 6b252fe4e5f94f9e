/*
 * Carries the ship id and the package dates used by export and import. The one-argument
 * constructor leaves CurrentPackageDate at default(DateTime) and LastPackageDate null.
 */
using System;

namespace DBServices.EI
{
    public class EIArgs
    {
        public int? IdShip { get; private set; } 
        public DateTime CurrentPackageDate { get; private set; }
        public DateTime? LastPackageDate { get; private set; }

        public EIArgs(int? idShip, DateTime currentPackageDate, DateTime? lastPackageDate)
        {
            IdShip = idShip;
            CurrentPackageDate = currentPackageDate;
            LastPackageDate = lastPackageDate;
        }

        public EIArgs(int? idShip)
        {
            IdShip = idShip;
        }
    }
}
