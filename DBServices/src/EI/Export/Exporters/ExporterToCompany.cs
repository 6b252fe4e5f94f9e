using DBServices.EI.EntityLoaders;
using DBServices.UsualEntity;
using System.Collections.Generic;
using System.Diagnostics.Contracts;

namespace DBServices.EI.Export.Exporters
{
    /// <summary>
    /// Предназначен для выгрузки записей, определенных одним или более загрузчиками данных, заранее назначенных приватной полю _loader,
    /// в пакеты, содержащих не более заданного количества записей с общей записью из дочернего журнала IChangeInfoRecord.
    /// </summary>
    public class ExporterToCompany<ChEntity>: IExporter<ChEntity> where ChEntity: IChangingEntity
    {

        
        /// <summary>
        /// Supplies both the records to export and their change information.
        /// </summary>
        private ILoader<ChEntity> _loader
        {
            get;
            set;
        }


        /// <summary>
        /// Создает объект из аргументов, количества записей в целевом пакете и об используемом дляв выгрузке записей об изменениях загрузчика
        /// </summary>
        internal ExporterToCompany(ILoader<ChEntity> loader, EIArgs args, int partCount, ExportChangeInfoCollector changeInfoCollector):base(args, partCount, changeInfoCollector)
        {
            _loader = loader;
        }


        /// <summary>
        /// Lets the caller skip building packages when the loader reports nothing to send.
        /// </summary>
        public override bool IsDataForExportExisted() { return _loader.IsDataForExportToCompanyExisted(_Args); }


        /// <summary>
        /// The paginator passed in limits each batch to the package size given at construction.
        /// </summary>
        internal override List<ChEntity> GetDataForExport() { return _loader.GetForExportToCompany(_Args, _Pagenator); }

        /// <summary>
        /// Change records are collected for each exported entity so they can travel in the same
        /// package.
        /// </summary>
        internal override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity){ return _loader.CollectChangeInfoOfExportedEntity(exportedEntity); }
    }
}
