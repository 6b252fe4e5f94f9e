/*
 * Exports file-data entities to a ship the same way its base does. After the base change-info
 * check, it also asks the loader for an export-info record for each exported entity. Any non-null
 * record goes to the shared change-info collector.
 */
using System.Collections.Generic;

using DBServices.Files;
using DBServices.UsualEntity;

using DBServices.EI.EntityLoaders.ILoaders.FileData;

namespace DBServices.EI.Export.Exporters.FileData
{
    public class FileDataOwnedByCompanyExporterToShip<ChEntity> : FileDataExporterToShip<ChEntity>
                                                            where ChEntity : IChangingEntity, IChangingEntityFileInfo
    {
        internal FileDataOwnedByCompanyExporterToShip(IFileDataLoader<ChEntity> loader, EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector)
            : base(loader, args, partCount, changeInfoCollector)
        {

        }

        /// <summary>
        /// Runs the base check before collecting export info. Entities for which the loader returns
        /// null add nothing to the collector.
        /// </summary>
        protected override void CheckChangeInfo(List<ChEntity> exportResultEntityList)
        {
            base.CheckChangeInfo(exportResultEntityList);
            foreach (ChEntity exportedEntity in exportResultEntityList)
            {
                IFileDataExportInfo fileDataExportInfo = this.CollectExportInfoOfExportedEntity(exportedEntity);
                if (fileDataExportInfo != null)
                    _ChangeInfoCollector.CollectExportInfo(fileDataExportInfo);
            }
        }

         /// <summary>
         /// Passes the exporter's own arguments along with the entity, so what the loader returns
         /// can depend on the current export settings.
         /// </summary>
         internal IFileDataExportInfo CollectExportInfoOfExportedEntity(ChEntity exportedEntity)
        {
            return _loader.CollectExportInfoOfExportedEntity(_Args, exportedEntity);
        }
    }
}
