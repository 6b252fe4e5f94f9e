namespace DBServices.EI.EntityLoaders.ILoaders.FileData
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using DBServices.EDM;

    using DBServices.Files;
    using DBServices.UsualEntity;
    using PMS;

    /// <summary>
    /// Связь сущностей
    /// IC_Entity - сущность с файлами, которые подлежат выгрузке
    /// ChEntity - сущность с описанием передаваемой коллекции
    /// </summary>
    /// <typeparam name="ChEntity">
    /// Сущность с описанием передаваемой коллекции
    /// </typeparam>
    /// <typeparam name="IC_Entity">
    /// Сущность с файлами, которые подлежат выгрузке
    /// </typeparam>
    internal abstract class IFileDataOwnedByShipLoader<ChEntity, IC_Entity> : IFileDataBaseLoader<ChEntity, IC_Entity>
      where ChEntity : IChangingEntityFileInfo<IC_Entity>
      where IC_Entity : class, IC_FileInfoWithChangeInfo, new()
    {
        /// <summary>
        /// Files owned by the ship use the same pending-change filter in both directions, so export
        /// to ship and export to company select the same way.
        /// </summary>
        protected override List<Expression<Func<IC_Entity, Boolean>>> GetConditionsForExportToShip(EIArgs args)
        {
            return this.GetConditionsForExportCommon(args);
        }

        protected override List<Expression<Func<IC_Entity, Boolean>>> GetConditionsForExportToCompany(EIArgs args)
        {
            return this.GetConditionsForExportCommon(args);
        }

        /// <summary>
        /// Outside recovery, a file qualifies when it was never exported or was modified after its
        /// last export. In recovery no condition is added, so every file is a candidate.
        /// </summary>
        protected virtual List<Expression<Func<IC_Entity, Boolean>>> GetConditionsForExportCommon(EIArgs args)
        {
            var conditionsList = new List<Expression<Func<IC_Entity, Boolean>>>();
            if (!args.IsRecovering)
            {
                // A null ExportDate means "never sent". The comparison with ModifyDate alone would
                // not match these rows, so the HasValue test is what includes them.
                conditionsList.Add(item => !item.C_ChangeInfoFileData.ExportDate.HasValue
                    || item.C_ChangeInfoFileData.ExportDate < item.C_ChangeInfoFileData.ModifyDate);
            }
            return conditionsList;
        }

        /// <summary>
        /// это необходимо, т.к. коллекция файлов выгружаелся, когда изменения еще не сделаны
        /// в этом методе делаем все изменения на сервере так, как это будет после импорта
        /// </summary>
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            // The record stands for the change state the server will have after import, because
            // the file collection was exported before those changes were made.
            var imitator = ChangingEntityManager.CreateChangeInfoImitator(exportedEntity.ChangeInfoFileData);
            return new List<ChangeInfoRecord>() { imitator };
        }

        public override IFileDataExportInfo CollectExportInfoOfExportedEntity(EIArgs args, ChEntity exportedEntity)
        {
            // в случае с файлами записи в таблицах ExportInfo не нужны
            return null;
        }
    }

    /// <summary>
    /// Files owned by the company go only to ships. Subclasses give a single condition set, and
    /// both ship export and ship-side loading use it.
    /// </summary>
    internal abstract class IFileDataOwnedByCompanyLoader<ChEntity, IC_Entity> : IFileDataBaseLoader<ChEntity, IC_Entity>
       where ChEntity : IChangingEntityFileInfo<IC_Entity>
       where IC_Entity : class, IC_FileInfoWithChangeInfo, new()
    {
        protected abstract List<Expression<Func<IC_Entity, bool>>> GetConditionsForExport(EIArgs args);

        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            return this.GetConditionsForExport(args);
        }

        /// <summary>
        /// Null means nothing is recorded about this export. A mismatched hash on the receiving
        /// side triggers a full re-download anyway.
        /// </summary>
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            // для данного вида выгружаемых файлов (и соответ. сущностей) - нет смысла запоминать информацию о выгрузке,
            // т.к. при передаче обнаруживается, что файла нет (он не совпадает по хэш-значению), закачка производится заново (в полном объеме)
            return null;
        }
    }
}
