/*
 * Base for loaders whose entities carry file info. It keeps the import service that
 * ILogRecordLoader creates but replaces both export services with file-data export services.
 * Reading file bytes and building per-ship export records is left to subclasses. The base
 * constructor runs first, so the ExportService instances it created are overwritten here.
 */
using DBServices.EDM;
using DBServices.EI.Services;
using DBServices.Files;

namespace DBServices.EI.EntityLoaders.ILoaders.FileData
{
    /// <summary> Базовый класс для имеющих FileInfo сущностей, принадлежащих Компании </summary>
    /// <typeparam name="ChEntity">Класс загрузчика</typeparam>
    /// <typeparam name="IC_Entity">Класс контэнера сушности </typeparam>
    abstract class IFileDataBaseLoader<ChEntity, IC_Entity> : ILogRecordLoader<ChEntity, IC_Entity>, IFileDataLoader<ChEntity>
                                                                    where ChEntity : IChangingEntityFileInfo<IC_Entity>
                                                                    where IC_Entity : class, IC_FileInfoWithChangeInfo, new()
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        protected IFileDataBaseLoader()
        {
            // The method groups name virtual or abstract members, so each delegate calls the
            // concrete loader's override, just as in the base constructor.
            _ExporterToCompany = new ExportFileDataService<ChEntity, IC_Entity>(true,
                                                                                     GetForExportToCompany,
                                                                                     GetConditionsForExportToCompany,
                                                                                     CreateEntity);
            _ExporterToShip = new ExportFileDataService<ChEntity, IC_Entity>(true,
                                                                                 GetForExportToShip,
                                                                                 GetConditionsForExportToShip,
                                                                                 CreateEntity);
        }

        /// <summary>
        /// Returns the stored content for the file info with this id; the DMS and PMS loaders
        /// implement it with their own helpers.
        /// </summary>
        public abstract byte[] GetFileData(int id);
        /// <summary>
        /// Returns the export-tracking record for this entity and the ship in args, either the
        /// stored one or a new one.
        /// </summary>
        public abstract IFileDataExportInfo CollectExportInfoOfExportedEntity(EIArgs args, ChEntity exportedEntity);
    }
}
