/*
 * Defines an abstract exporter base for file-data entities and two concrete exporters, one bound
 * for the company and one for a ship. Each concrete class holds an IFileDataLoader and forwards
 * every step to it: the existence check, retrieval using the inherited paginator, change-info
 * collection per entity, and raw file bytes by id. The two differ only in which loader methods
 * they call for the existence check and for retrieval. Change info is checked during export only
 * when both the base exporter and the arguments' file-data flag allow it.
 */
using System.Collections.Generic;

using DBServices.UsualEntity;
using DBServices.Files;

using DBServices.EI.EntityLoaders.ILoaders.FileData;

namespace DBServices.EI.Export.Exporters.FileData
{
    public abstract class IFileDataExporter<ChEntity> : IExporter<ChEntity>
        where ChEntity : IChangingEntity, IChangingEntityFileInfo
    {
        #region PROPERTIES
        /// <summary>
        /// Returns the stored bytes for the given file-data id. Both concrete exporters take this
        /// straight from their loader.
        /// </summary>
        public abstract byte[] GetFileData(int id);
        /// <summary>
        /// Combines the two conditions with AND. For example, base true and
        /// IsNeedCheckChangeInfoFileDataDuringExport false gives false.
        /// </summary>
        protected override bool IsNeedCheckChangeInfoDuringExport { get { return base.IsNeedCheckChangeInfoDuringExport && _Args.IsNeedCheckChangeInfoFileDataDuringExport; } } 
        #endregion

        #region CONSTRUCTOR
        internal IFileDataExporter(EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector)
            : base(args, partCount, changeInfoCollector)
        {
            
        }
        #endregion
    }

    public class FileDataExporterToCompany<ChEntity> : IFileDataExporter<ChEntity>
                                                        where ChEntity : IChangingEntity, IChangingEntityFileInfo
    {  
        #region PROPERTIES
        /// <summary>
        /// Private here, unlike the ship exporter's loader, which is internal so a derived exporter
        /// can reach it.
        /// </summary>
        private IFileDataLoader<ChEntity> _loader { get; set; }
        #endregion

        #region CONSTRUCTOR
        internal FileDataExporterToCompany(IFileDataLoader<ChEntity> loader, EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector)
            : base(args, partCount, changeInfoCollector) 
        {
            _loader = loader;
        }
        #endregion

        #region PRIVATE METHODS
        public override bool IsDataForExportExisted()
        {
            return _loader.IsDataForExportToCompanyExisted(_Args);
        }

        internal override List<ChEntity> GetDataForExport()
        {
            // Passes the inherited _Pagenator along with the arguments, so the loader handles
            // paging.
            return _loader.GetForExportToCompany(_Args, _Pagenator);
        }

        internal override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            // Company and ship exporters collect change info through the same loader method; only
            // existence and retrieval differ by direction.
            return _loader.CollectChangeInfoOfExportedEntity(exportedEntity);
        }

        public override byte[] GetFileData(int id)
        {
            return _loader.GetFileData(id);
        }
        #endregion
    }

    public class FileDataExporterToShip<ChEntity> : IFileDataExporter<ChEntity>
                                                        where ChEntity : IChangingEntity, IChangingEntityFileInfo
    {
        #region PROPERTIES
        /// <summary>
        /// Internal so FileDataOwnedByCompanyExporterToShip can call further loader methods, such
        /// as export-info collection, through it.
        /// </summary>
        internal IFileDataLoader<ChEntity> _loader { get; set; }
        #endregion

        #region CONSTRUCTOR
        internal FileDataExporterToShip(IFileDataLoader<ChEntity> loader, EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector)
            : base(args, partCount, changeInfoCollector)
        {
            _loader = loader;
        }
        #endregion

        #region PRIVATE METHODS
        public override bool IsDataForExportExisted()
        {
            return _loader.IsDataForExportToShipExisted(_Args);
        }

        internal override List<ChEntity> GetDataForExport()
        {
            // Same paging hand-off as the company exporter, but uses the ship-bound loader query.
            return _loader.GetForExportToShip(_Args, _Pagenator);
        }
        
        internal override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            return _loader.CollectChangeInfoOfExportedEntity(exportedEntity);
        }

        public override byte[] GetFileData(int id)
        {
            return _loader.GetFileData(id);
        }
        #endregion
    }
}
