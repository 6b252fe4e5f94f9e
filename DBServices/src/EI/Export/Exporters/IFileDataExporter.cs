/*
 * Base for exporters of entities that carry file info: for each exported entity it gathers the
 * change info records and hands them to the collector's file data collection.
 */
using System.Collections.Generic;
using DBServices.UsualEntity;

namespace DBServices.EI.Export.Exporters
{
    public abstract class IFileDataExporter<ChEntity> : IExporter<ChEntity>
        where ChEntity : IChangingEntity, IChangingEntityFileInfo
    {
        internal IFileDataExporter(EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector)
            : base(args, partCount, changeInfoCollector) { }

        protected override void CollectChangeInfo(List<ChEntity> exportResultEntityList)
        {
            List<ChangeInfoRecord> entityChangeInfoList;
            foreach (ChEntity entity in exportResultEntityList)
            {
                entityChangeInfoList = CollectChangeInfoOfExportedEntity(entity);
                // An entity whose change info list is null adds nothing.
                if (entityChangeInfoList != null)
                    _ChangeInfoCollector.CollectFileData(entityChangeInfoList);
            }
        }
    }
}
