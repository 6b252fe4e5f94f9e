using System.Collections.Generic;
using DBServices.EI.EntityLoaders;
using DBServices.UsualEntity;
using DBServices.EDM;

namespace DBServices.EI.Export.Exporters
{
    /// <summary>
    /// Класс обеспечивает создания пакета и экспорт сущностей на терминале,
    /// для передачи на сервер
    /// </summary>
    public class FileDataExporterToCompany<ChEntity> : IFileDataExporter<ChEntity> where ChEntity : IChangingEntity, IChangingEntityFileInfo
    {
        #region Constructors
        
        /// <summary>
        /// Конструктор локального контроллера выгрузки данных
        /// </summary>
        /// <param name="loader">Загрузчик сущностей</param>
        /// <param name="args">Конфигурационные данные для выгрузки</param>
        /// <param name="partCount">Номер текущей порцию сущностей</param>
        /// <param name="changeInfoCollector">Коллектор записей для хронологии</param>
        internal FileDataExporterToCompany(ILoader<ChEntity> loader, EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector) 
            : base(args, partCount, changeInfoCollector)
        {
            // All data access goes through the loader; this class only routes calls in the shore
            // direction.
            _loader = loader;
        }

        #endregion

        #region Properties

        private ILoader<ChEntity> _loader { get; set; }

        #endregion
        
        #region IFileDataExporter
        
        /// <summary>
        /// Lets the caller skip building a package when nothing is pending for the company.
        /// </summary>
        public override bool IsDataForExportExisted()
        {
            return _loader.IsDataForExportToCompanyExisted(_Args);
        }

        internal override List<ChEntity> GetDataForExport()
        {
            // Returns only the current page chosen by _Pagenator, not the whole set.
            return _loader.GetForExportToCompany(_Args, _Pagenator);
        }

        internal override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            return _loader.CollectChangeInfoOfExportedEntity(exportedEntity);
        }

        #endregion
    }
}
