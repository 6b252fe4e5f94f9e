/*
 * An entity-level file reference. IncludeToTemplate takes a template owner and both change-info
 * callbacks, while adding from the library needs only the update callback.
 */
namespace DBServices.PMS
{
    public interface PMS_IRefEntityFile : PMS_IRefFile
    {
        bool IsUseTemplate { get; }
        void IncludeToTemplate(ITEntity tOwner, UpdateChangeInfoForEntity updateChangeInfoForEntity,
            SetChangeInfoForEntity setChangeInfoForEntity);
        void AddWithExistedFileFromLib(UpdateChangeInfoForEntity updateChangeInfoForFile);
        void AddWithFile();
    }
}
