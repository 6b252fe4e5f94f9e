/*
 * Builds the query of document file info for export to the company, loading each row together with
 * its file-data change record, and wraps each loaded row in a DMS_FileInfo object. Export to ships
 * is refused with NotSupportedException.
 */
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using DBServices.DMS;

namespace DBServices.EI.EntityLoaders.DMS
{
    /// <summary>
    /// Загрузчик документа DMS.
    /// </summary>
    internal class DMS_FileDataLoader : IFileDataOwnedByShipLoader<DMS_FileInfo, dms_FileInfo>
    {
        protected override IQueryable<dms_FileInfo> GetForExportToCompany(MainContext Context)
        {
            // The Include brings the file-data change record back in the same query as the file
            // info.
            return Context.dms_FileInfos
                          .Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName_FileData);
        }

        /// <summary>
        /// Document file data goes from ships to the company only.
        /// </summary>
        protected override IQueryable<dms_FileInfo> GetForExportToShip(MainContext context)
        {
            throw new System.NotSupportedException();
        }

        protected override DMS_FileInfo CreateEntity(dms_FileInfo c_entity)
        {
            return new DBServices.DMS.DMS_FileInfo(c_entity);
        }
    }
}
