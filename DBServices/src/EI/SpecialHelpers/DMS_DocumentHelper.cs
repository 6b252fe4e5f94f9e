/*
 * Gives callers two document-id lookups, each taking an optional ship id and returning a nullable
 * id, by delegating to a DMS document loader taken from the loader factory.
 */
using DBServices.DMS;

using DBServices.EI.EntityLoaders.DMS;

namespace DBServices.EI.SpecialHelpers
{
    public class DMS_DocumentHelper
    {
        #region PROPERTIES
        DMS_DocumentLoader _Loader { get; set; }
        #endregion

        #region CONSTRUCTOR
        public DMS_DocumentHelper()
        {
            // Resolved once per helper instance and reused by both lookups.
            _Loader = LoadersFactory<DMS_Document>.GetEntityLoader() as DMS_DocumentLoader;
        }
        #endregion

        #region PUBLIC METHODS
        public int? GetDocumentIdByDocumentTitleId(int docTitleId, int? idShip)
        {
            return _Loader.GetDocumentIdByDocumentTitleId(docTitleId, idShip);
        }

        public int? GetDocumentIdByDocumentTitleIDOuter(int docTitleIDOuter, int? idShip)
        {
            return _Loader.GetDocumentIdByDocumentTitleIDOuter(docTitleIDOuter, idShip);
        }
        #endregion
    }
}
