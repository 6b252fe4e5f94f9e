/*
 * Plugs a loader's ship-export queries into the shared exporter flow. It checks for data, loads
 * the next part through the shared pagenator and collects each entity's change info.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.EntityLoaders;
using DBServices.UsualEntity;

namespace DBServices.EI.Export.Exporters
{
    public class ExporterToShip<ChEntity> : IExporter<ChEntity>
        where ChEntity : IChangingEntity
    {
        /// <summary>
        /// Every operation is delegated to this loader.
        /// </summary>
        private ILoader<ChEntity> _loader { get; set; }

        internal ExporterToShip(ILoader<ChEntity> loader, EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector)
            : base(args, partCount, changeInfoCollector)
        {
            _loader = loader;
        }

        public override bool IsDataForExportExisted()
        {
            return _loader.IsDataForExportToShipExisted(_Args);
        }

        internal override List<ChEntity> GetDataForExport()
        {
            // The pagenator is passed so that the loader can decide which part to return next.
            return _loader.GetForExportToShip(_Args, _Pagenator);
        }

        internal override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            return _loader.CollectChangeInfoOfExportedEntity(exportedEntity);
        }
    }
}
