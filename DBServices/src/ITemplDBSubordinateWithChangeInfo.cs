/*
 * Adds a settable ChangeInfoRecord to the ITemplDBSubordinate contract.
 */
using DBServices.UsualEntity;

namespace DBServices
{
    public interface ITemplDBSubordinateWithChangeInfo : ITemplDBSubordinate
    {
        ChangeInfoRecord ChangeInfo { get; set; }
    }
}
