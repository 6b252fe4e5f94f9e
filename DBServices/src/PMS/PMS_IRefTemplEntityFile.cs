/*
 * A template-level file reference. It can check for and list the PMS_IRefEntityFile references
 * that use it, and delete itself together with a given list of them.
 */
using System.Collections.Generic;

namespace DBServices.PMS
{
    public interface PMS_IRefTemplEntityFile : PMS_IRefFile
    {
        bool IsExistRefFilesUsedThisTRefFile();
        /// <summary>
        /// inCommonContext is chosen by the caller and passed straight to the implementation.
        /// </summary>
        List<PMS_IRefEntityFile> GetRefFilesUsedThisTRefFile(bool inCommonContext);
        void DeleteWithRefFile(List<PMS_IRefEntityFile> refFiles);
        /// <summary>
        /// Takes only the update callback, while the two add methods below take the set callback.
        /// </summary>
        void DeleteAndReleaseRefFilesFromTempl(UpdateChangeInfoForEntity updateChangeInfoForEntity);
        void AddWithFileWithCatalogRefs(SetChangeInfoForEntity setChangeInfoMethod);
        void AddWithExistedFileFromLibWithCatalogRefs(UpdateChangeInfoForEntity updateChangeInfoForFile,
            SetChangeInfoForEntity setChangeInfoMethod);
    }
}
