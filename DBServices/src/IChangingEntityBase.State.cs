/*
 * Adds a read-only MainContext to IChangingEntityBase, and a nullable EntityState that may be
 * null.
 */
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices
{
    public partial interface IChangingEntityBase : IChangingEntity
    {
        MainContext CurrentContext { get; }
        EntityState? State { get; }
    }
}
