/*
 * A template-level spare reference that also implements ITEntity. It can check for and list the
 * PMS_IRefEntitySpare references that use it.
 */
using System.Collections.Generic;

namespace DBServices.PMS
{
    public interface PMS_IRefTemplEntitySpare : PMS_IRefSpare, ITEntity
    {
        bool IsExistRefSparesUsedThisTRefSpare();
        List<PMS_IRefEntitySpare> GetRefSparesUsedThisTRefSpare(bool inCommonContext);
        /// <summary>
        /// Deletes this spare reference together with the list passed in.
        /// </summary>
        void DeleteWithRefSpare(List<PMS_IRefEntitySpare> refSpares);
        /// <summary>
        /// Takes only the update callback, while the two add methods below take the set callback.
        /// </summary>
        void DeleteAndFreeRefSparesFromTempl(UpdateChangeInfoForEntity updateChangeInfoForEntity);
        void AddWithSpareWithCatalogRefs(SetChangeInfoForEntity setChangeInfoMethod);
        void AddWithExistedSpareFromLibWithCatalogRefs(UpdateChangeInfoForEntity updateChangeInfoForFile,
            SetChangeInfoForEntity setChangeInfoMethod);
    }
}
