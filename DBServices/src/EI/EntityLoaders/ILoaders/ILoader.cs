using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BaseLib;
using DBServices.EDM;
using DBServices.SyncInfo;
using DBServices.EI.Export.Exporters;
using DBServices.EI.Import;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.ILoaders
{
    /// <summary>
    /// Moves one entity type between ships and the office in both directions.
    /// </summary>
    interface ILoader<ChEntity> where ChEntity : IChangingEntity
    {
        //получить все записи, которые нужно отправить на судно
        List<ChEntity> GetForExportToShip(EIArgs args, ExportPagenator pagenator);

        //получить все записи, которые нужно импортировать в учетку компании
        List<ChEntity> GetForExportToCompany(EIArgs args, ExportPagenator pagenator);

        //определить наличие данных для отправки в учетку компании
        bool IsDataForExportToCompanyExisted(EIArgs args);
        //определить наличие данных для отправки на корабль
        bool IsDataForExportToShipExisted(EIArgs args);

        /// <summary>
        /// Called after an entity is exported, to collect the change records to attach to the
        /// package.
        /// </summary>
        List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity);

        ChEntity GetEntityById(Int32 id, bool loadWithReferences);

        /// <summary>
        /// IDOuter is the id of a record as it is known on the other side; args supply which side
        /// that is.
        /// </summary>
        ChEntity GetEntityByIDOuter(Int32 idOuter, EIArgs args, bool loadWithReferences);

        /// <summary>
        /// Returns null when no local record matches the outer id.
        /// </summary>
        Int32? GetEntityIdByIDOuter(Int32 idOuter, EIArgs args);

        bool IsEntityWithIdExisted(Int32 id);

        #region Импорт
        void AddByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package);
        void SaveByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package);
        /// <summary>
        /// Applies deletions received in a package rather than adding or updating records.
        /// </summary>
        void ExecuteRemoveCommands(List<RemoveCommand> cmdList, EIArgs args, ExportImportPackage package);
        #endregion
    }
}
