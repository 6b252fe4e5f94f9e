/*
 * Applies an import package inside one transaction, using delegates supplied per entity type for
 * adding, saving and running remove commands. Each public entry point collects every context the
 * delegates touch in a shared list passed by reference. It then saves the package record,
 * completes the transaction, and only after that accepts pending changes on each collected
 * context. The finally block disposes the contexts on request whether or not the work succeeded.
 * Adding and saving also store the dataset's remove commands after the entities.
 */
using System.Data.Objects;
using System.Collections.Generic;
using System.Transactions;
using DBServices.EDM;
using DBServices.UsualEntity;
using DBServices.EI.Export;
using DBServices.EI.Export.Exporters;
using DBServices.EI.Import;
using DBServices.EI.Import.Importers;
using DBServices.PMS;

namespace DBServices.EI.Services
{
    /// <summary>
    /// Сервис обеспечивает добавление пакетов с обновлениями на сервер
    /// </summary>
    internal class ImportService<ChEntity> where ChEntity : IChangingEntity
    {
        /// <summary>
        /// The list is passed by reference so each call can append the contexts it used, letting
        /// the service accept and dispose all of them at the end.
        /// </summary>
        internal delegate void ActionInTransact(ChEntity entity, ref List<UsedContext> listUsedContext);
        internal delegate void ExecuteRemoveCommandInTransact(RemoveCommand cmd, EIArgs args, ref List<UsedContext> listUsedContext);

        /// <summary>
        /// The delegates are fixed at construction, so one service instance always imports with the
        /// same per-type logic.
        /// </summary>
        private ActionInTransact _AddByImportInTransact;
        private ActionInTransact _SaveByImportInTransact;
        private ExecuteRemoveCommandInTransact _ExecuteRemoveCommandInTransact;

        /// <summary>
        /// Конструктор для сервиса импорта
        /// </summary>
        /// <param name="addByImportInTransact">Делегат для добавления сущности</param>
        /// <param name="saveByImportInTransact">Делегат для обновления сущности</param>
        /// <param name="executeRemoveCommandInTransact">Делегат для удаления объекта</param>
        public ImportService(ActionInTransact addByImportInTransact
            , ActionInTransact saveByImportInTransact
            , ExecuteRemoveCommandInTransact executeRemoveCommandInTransact)
        {
            _AddByImportInTransact = addByImportInTransact;
            _SaveByImportInTransact = saveByImportInTransact;
            _ExecuteRemoveCommandInTransact = executeRemoveCommandInTransact;
        }

        #region Import

        /// <summary>
        /// Устанавливает пакет в приложение
        /// </summary>
        /// <param name="dataSet">Входные данные для обновления</param>
        /// <param name="package">Пакет с обновлениями</param>
        public void AddByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package)
        {
            // Entities are added before the dataset's remove commands, and the package is saved
            // last, all before the transaction is completed.
            using (var ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    ExecuteAddingByImportInTransact(dataSet, ref listUsedContext);
                    ExecuteAddingRemoveCommandByImportInTransact(dataSet, ref listUsedContext);

                    package.Save(SaveOptions.DetectChangesBeforeSave);

                    // Changes are accepted only after Complete. If any earlier step throws, both
                    // Complete and AcceptAllChanges are skipped, and the finally block still runs
                    // over every collected context.
                    ts.Complete();

                    foreach (var context in listUsedContext)
                        context.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var context in listUsedContext)
                        context.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Устанавливает пакет в приложение
        /// </summary>
        /// <param name="dataSet">Входные данные для обновления</param>
        /// <param name="package">Пакет с обновлениями</param>
        public void SaveByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package)
        {
            using (var ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Same sequence as AddByImport, except each entity goes through the save
                    // delegate followed by the old-copy check in SaveEntitiesInTransact.
                    ExecuteSavingByImportInTransact(dataSet, ref listUsedContext);
                    ExecuteAddingRemoveCommandByImportInTransact(dataSet, ref listUsedContext);

                    package.Save(SaveOptions.DetectChangesBeforeSave);
                
                    ts.Complete();

                    foreach (var context in listUsedContext)
                        context.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var context in listUsedContext)
                        context.DisposeContextOnRequest();
                }
            }
        }

        /// <summary>
        /// Выполняет список команд на удаление на стороне сервера
        /// </summary>
        /// <param name="commandList">Список команд для удаления</param>
        /// <param name="args">Конфигурационные данные для обновления</param>
        /// <param name="package">Пакет с обновлениями</param>
        public void ExecuteRemoveCommandByImport(List<RemoveCommand> commandList, EIArgs args, ExportImportPackage package)
        {
            using (var ts = dbEntity.CreateTransaction())
            {
                List<UsedContext> listUsedContext = new List<UsedContext>();
                try
                {
                    // Commands run in list order. An empty list still saves the package and
                    // completes the transaction.
                    foreach (var cmd in commandList)
                    {
                        _ExecuteRemoveCommandInTransact(cmd, args, ref listUsedContext);
                    }
                    package.Save(SaveOptions.DetectChangesBeforeSave);

                    ts.Complete();

                    foreach (var context in listUsedContext)
                        context.Context.AcceptAllChanges();
                }
                finally
                {
                    foreach (var context in listUsedContext)
                        context.DisposeContextOnRequest();
                }
            }
        }
        #endregion

        #region AddingByImport

        private void ExecuteAddingByImportInTransact(ImportDataSet<ChEntity> entitySet, ref List<UsedContext> listUsedContext)
        {
            // A null list means the dataset carries no entities. The caller still processes remove
            // commands afterwards.
            if (entitySet.ListForImport == null)
                return;

            AddEntitiesInTransact(entitySet.ListForImport, ref listUsedContext);
        }

        private void AddEntitiesInTransact(List<ChEntity> entityListForAdding, ref List<UsedContext> listUsedContext)
        {
            foreach (var item in entityListForAdding)
            {
                _AddByImportInTransact(item, ref listUsedContext);
            }
        }

        #endregion

        #region SavingByImport

        private void ExecuteSavingByImportInTransact(ImportDataSet<ChEntity> entitySet, ref List<UsedContext> listUsedContext)
        {
            if (entitySet.ListForImport == null)
                return;

            SaveEntitiesInTransact(entitySet.ListForImport, ref listUsedContext);
        }

        private void SaveEntitiesInTransact(List<ChEntity> entityListForSaving, ref List<UsedContext> listUsedContext)
        {
            foreach (var item in entityListForSaving)
            {
                _SaveByImportInTransact(item, ref listUsedContext);
                
                //Если у сущности еще есть контекст где была модификация, то сохраняем и их 
                if (item is PMS_ICouldHaveOldCopy)
                {
                    // Only entities implementing PMS_ICouldHaveOldCopy whose old copy is a
                    // PMS_EntityOldCopy are checked. An Id of 0 marks a copy not stored yet, which
                    // is added through the same context list.
                    if ((item as PMS_ICouldHaveOldCopy).OldCopy is PMS_EntityOldCopy)
                    {
                        var operativeOldCopy = (item as PMS_ICouldHaveOldCopy).OldCopy as PMS_EntityOldCopy;

                        //Если скопия была создана новая, то сохраняем ее
                        if (operativeOldCopy.Id == 0)
                            operativeOldCopy.AddInTransact(ref listUsedContext);
                    }
                }
            }
        }

        #endregion

        #region AddingRemoveCommandByImport

        private void ExecuteAddingRemoveCommandByImportInTransact(ImportDataSet<ChEntity> entitySet, ref List<UsedContext> listUsedContext)
        {
            // With no remove commands, nothing is stored. Otherwise the whole list is handed to
            // RemoveCommandManager in one call, using the same context list.
            if (entitySet.RemoveCommandListForAdding == null)
                return;

            RemoveCommandManager.AddRemoveCommandListInTransact(entitySet.RemoveCommandListForAdding, ref listUsedContext);
        }

        #endregion

    }

}
