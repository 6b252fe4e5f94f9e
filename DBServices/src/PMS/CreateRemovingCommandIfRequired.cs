/*
 * A void callback, generic over entities that implement both PMS_IChangingEntityExpansion and
 * PMS_IIsOwnedByShip.
 */
namespace DBServices.PMS
{
    public delegate void CreateRemovingCommandIfRequired<CEntity>(CEntity entity)
        where CEntity : PMS_IChangingEntityExpansion, PMS_IIsOwnedByShip;
}
