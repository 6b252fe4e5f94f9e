/*
 * Callback types for change info; updateOnlyIfRequired defaults to true when it is omitted.
 */
namespace DBServices.PMS
{
    public delegate void SetChangeInfoForEntity(PMS_IChangingEntityExpansion entity);
    public delegate void UpdateChangeInfoForEntity(PMS_IChangingEntityExpansion entity,
        bool updateOnlyIfRequired = true);
}
