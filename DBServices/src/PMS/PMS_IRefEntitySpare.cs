/*
 * An entity-level spare reference with two settable nullable decimals, both of which may be null.
 * Its template inclusion and library adding take the same callbacks as the file variant.
 */
namespace DBServices.PMS
{
    public interface PMS_IRefEntitySpare : PMS_IRefSpare
    {
        decimal? RequiredNumberBySelf { get; set; }
        decimal? RequiredNumber_OldCopy { get; set; }
        void IncludeToTemplate(ITEntity tOwner, UpdateChangeInfoForEntity updateChangeInfoForEntity,
            SetChangeInfoForEntity setChangeInfoForEntity);
        void AddWithSpare();
        void AddWithExistedSpareFromLib(UpdateChangeInfoForEntity updateChangeInfoForFile);
    }
}
