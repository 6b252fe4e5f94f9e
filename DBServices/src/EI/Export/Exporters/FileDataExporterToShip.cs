using System.Collections.Generic;
using DBServices.EI.EntityLoaders;
using DBServices.UsualEntity;

namespace DBServices.EI.Export.Exporters
{
    /// <summary>
    /// Позволяет экспортировать порции данных в файл в судового сообщения
    /// </summary>
    public class FileDataExporterToShip<ChEntity> : IFileDataExporter<ChEntity> where ChEntity : IChangingEntity, IChangingEntityFileInfo
    {
        /// <summary>
        /// Загрузчик сущностей
        /// </summary>
        ILoader<ChEntity> _loader { get; set; }
        #region Инициализация
        /// <summary>
        /// Инициализирует FileDataExporter
        /// </summary>
        /// <param name="loader">загрузчик кот. использ. экспортёром</param>    
        internal FileDataExporterToShip(ILoader<ChEntity> loader, EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector)
            : base(args, partCount, changeInfoCollector)
        {
            _loader = loader;
           
        }
       #endregion

        #region Реализация абстрактных методов базового класса
        public override bool IsDataForExportExisted()
        {
            // Whether there is data is decided by the loader's ship-export check for the same
            // arguments.
            return _loader.IsDataForExportToShipExisted(_Args);
        }
        /// <summary>
        /// Возвращает порцию сущностей для экспорта
        /// </summary>
        /// <returns></returns>
        internal override List<ChEntity> GetDataForExport()
        {
            // Each call returns the next part chosen by the paginator.
            return _loader.GetForExportToShip(_Args, _Pagenator);
        }

        internal override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            // The change info to mark as exported comes from the loader, so loaders can add
            // related records.
            return _loader.CollectChangeInfoOfExportedEntity(exportedEntity);
        }
        #endregion
    }
}
