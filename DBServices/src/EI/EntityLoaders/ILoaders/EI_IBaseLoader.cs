using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.Import;
using DBServices.EI.Export.Exporters;
using DBServices.EI.Services;
using DBServices.UsualEntity;


namespace DBServices.EI.EntityLoaders.ILoaders
{
    /// <summary> Базовый класс для разного рода загрузчиков </summary>
    /// <typeparam name="ChEntity"> Класс обеспечения </typeparam>
    /// <typeparam name="IC_Entity"> Тип контэнера в словаре (IC_LogRecordWithChangeInfo or IC_EntityWithChangeInfo)</typeparam>
    abstract class IBaseLoader<ChEntity, IC_Entity> : ILoader<ChEntity>
                                                    where ChEntity : IChangingLogRecord<IC_Entity>
                                                    where IC_Entity : class, IC_LogRecordWithChangeInfo
    {
        /// <summary> Сервис экспорта данных в формат компании </summary>
        protected internal ExportService<ChEntity, IC_Entity> _ExporterToCompany { get; set; }
        /// <summary> Сервис экспорта данных в формат корабля </summary>
        protected internal ExportService<ChEntity, IC_Entity> _ExporterToShip { get; set; }
        /// <summary> Сервис импорта данных в компанию или на корабль </summary>
        protected internal ImportService<ChEntity> _ImportService { get; set; }
        /// <summary> Сервис загрузки данных по id или idOuter </summary>
        protected internal ILoadByIdOrIDOuterService<ChEntity> _LoadByIdOrIDOuterService { get; set; }

        #region ExportToCompany

        /// <summary>Получение объекта для экспорта в компанию</summary>
        public List<ChEntity> GetForExportToCompany(EIArgs args, ExportPagenator pagenator)
        {
            return _ExporterToCompany.GetExportData(args, pagenator);
        }
        /// <summary>Существуют ли данные для экспорта в компанию</summary>
        public bool IsDataForExportToCompanyExisted(EIArgs args)
        {
            return _ExporterToCompany.IsDataForExportExisted(args);
        }

        #endregion

        #region ExportToShip

        /// <summary>Получение объекта для экспорта на корабль</summary>
        public virtual List<ChEntity> GetForExportToShip(EIArgs args, ExportPagenator pagenator)
        {
            return _ExporterToShip.GetExportData(args, pagenator);
        }
        /// <summary>Существуют ли данные для экспорта на корабль (рарешается переопределять!!!)</summary>
        public virtual bool IsDataForExportToShipExisted(EIArgs args)
        {
            return _ExporterToShip.IsDataForExportExisted(args);
        }

        #endregion

        #region ImportExcecute

        /// <summary> Сбор информации об изменениях </summary>
        public abstract List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity);

        /// <summary>Импорт объекта путем добавления</summary>
        public void AddByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package)
        {
            _ImportService.AddByImport(dataSet, package);
        }
        /// <summary>Импорт объекта путем сохранения</summary>
        public void SaveByImport(ImportDataSet<ChEntity> dataSet, ExportImportPackage package)
        {
            _ImportService.SaveByImport(dataSet, package);
        }
        /// <summary>Выполнить команды удаления </summary>
        public void ExecuteRemoveCommands(List<RemoveCommand> cmdList, EIArgs args, ExportImportPackage package)
        {
            _ImportService.ExecuteRemoveCommandByImport(cmdList, args, package);
        }
        #endregion

        #region Common

        /// <summary>Получение сущности по id</summary>
        public ChEntity GetEntityById(int id, bool loadWithReferences)
        {
            return _LoadByIdOrIDOuterService.GetEntityById(id, loadWithReferences);
        }
        /// <summary>Получение сущности по idOuter</summary>
        public ChEntity GetEntityByIDOuter(int idOuter, EIArgs args, bool loadWithReferences)
        {
            return _LoadByIdOrIDOuterService.GetEntityByIDOuter(idOuter, args, loadWithReferences);
        }
        /// <summary>Получение Id Сущностию по idOuter</summary>
        public int? GetEntityIdByIDOuter(int idOuter, EIArgs args)
        {
            return _LoadByIdOrIDOuterService.GetEntityIdByIDOuter(idOuter, args);
        }
        /// <summary>Существует ли сущность с переданным Id</summary>
        public bool IsEntityWithIdExisted(int id)
        {
            return _LoadByIdOrIDOuterService.IsEntityWithIdExisted(id);
        }
        #endregion
    }

    /// <summary> Базовый класс для имеющих ChangeInfo сущностей, принадлежащих Компании </summary>
    /// <typeparam name="ChEntity"> Класс обеспечения </typeparam>
    /// <typeparam name="IC_Entity"> Тип контэнера в словаре </typeparam>
    abstract class IEntityOwnedByCompanyLoader<ChEntity, IC_Entity> : IEntityLoader<ChEntity, IC_Entity>
                                                                    where ChEntity : IChangingEntity<IC_Entity>
                                                                    where IC_Entity : class, IC_EntityWithChangeInfo, new()
    {
        /// <summary>
        /// Company-owned data goes only to ships, so both ship export and shared rules use the
        /// date-based conditions below.
        /// </summary>
        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            return GetConditionsForExport(args);
        }

        /// <summary>
        /// Sends rows changed after the last package date. In recovery, or when no package was sent
        /// yet, no condition is added and every row is exported.
        /// </summary>
        protected virtual List<Expression<Func<IC_Entity, bool>>> GetConditionsForExport(EIArgs args)
        {
            var conditions = new List<Expression<Func<IC_Entity, bool>>>();

            if(!args.IsRecovering)
            {
                if(args.LastPackageDate.HasValue)
                    conditions.Add(item => item.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value);
            }

            return conditions;
        }
        

        /// <summary>
        /// Company-owned entities are never exported to the company; these overrides exist only to
        /// satisfy the abstract contract.
        /// </summary>
        protected override IQueryable<IC_Entity> GetForExportToCompany(MainContext context, EIArgs args)
        {
            throw new NotSupportedException();
        }

        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Null means no extra condition; the lookup service must accept a null list.
        /// </summary>
        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            return null;
        }

        /// <summary>
        /// Null: no change info is collected for company-owned rows, unlike the ship-owned loaders.
        /// </summary>
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            return null;
        }
    }

    /// <summary> Базовый класс для имеющих LogRecord сущностей </summary>
    /// <typeparam name="ChEntity"> Класс обеспечения </typeparam>
    /// <typeparam name="IC_Entity"> Тип контэнера данных </typeparam>
    abstract class ILogRecordLoader<ChEntity, IC_Entity> : IBaseLoader<ChEntity, IC_Entity>
                                                                    where ChEntity : IChangingLogRecord<IC_Entity>
                                                                    where IC_Entity : class, IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        protected ILogRecordLoader()
        {
            // Services hold delegates to the abstract methods; calling virtual methods of derived
            // classes from a base constructor is safe here only because the delegates are invoked
            // later, not now.
            _ExporterToCompany = new ExportService<ChEntity, IC_Entity>(true,
                                                                     GetForExportToCompany,
                                                                     GetConditionsForExportToCompany,
                                                                     CreateEntity);
            _ExporterToShip = new ExportService<ChEntity, IC_Entity>(true,
                                                                 GetForExportToShip,
                                                                 GetConditionsForExportToShip,
                                                                 CreateEntity);

            // Each import step runs inside a shared transaction through the passed context list.
            _ImportService = new ImportService<ChEntity>(AddByImportInTransact,
                                                         SaveByImportInTransact,
                                                         ExecuteRemoveCommandInTransact);
        }

        #region Export

        /// <summary> Получить сущность для экспорта в компанию </summary>
        protected abstract IQueryable<IC_Entity> GetForExportToCompany(MainContext Context, EIArgs args);
        /// <summary> Получить условия для экспорта сущностей в компанию </summary>
        protected abstract List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args);
        /// <summary> Получить сущность для экспорта на корабль </summary>
        protected abstract IQueryable<IC_Entity> GetForExportToShip(MainContext Context, EIArgs args);
        /// <summary> Получить условия для экспорта сущностей на корабль </summary>
        protected abstract List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args);
        /// <summary> Создать сущность (для экспорта) </summary>        
        protected abstract ChEntity CreateEntity(IC_Entity c_entity);

        #endregion

        #region InportCommon

        /// <summary> Добавить сущность (для импорта совместно в одной транзакции) </summary>
        protected internal virtual void AddByImportInTransact(ChEntity entity, ref List<UsedContext> listUsedContext)
        {
            entity.AddByImportInTransact(ref listUsedContext);
        }
        /// <summary> Сохранить сущность (для импорта совместно в одной транзакции) </summary>
        protected internal virtual void SaveByImportInTransact(ChEntity entity, ref List<UsedContext> listUsedContext)
        {
            entity.SaveByImportInTransact(ref listUsedContext);
        }
        /// <summary> Выполнить команду на удаление </summary>
        protected internal virtual void ExecuteRemoveCommandInTransact(RemoveCommand cmd, EIArgs args, ref List<UsedContext> listUsedContext)
        {
            // Log records cannot be deleted by command; only entity loaders override this.
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary> Базовый класс для имеющих LogRecord сущностей, принадлежащих кораблю </summary>
    /// <typeparam name="ChEntity"> Класс обеспечения </typeparam>
    /// <typeparam name="IC_Entity"> Тип контэнера объекта </typeparam>
    abstract class ILogRecordOwnedByShipLoader<ChEntity, IC_Entity> : ILogRecordLoader<ChEntity, IC_Entity>
                                                                    where ChEntity : IChangingLogRecord<IC_Entity>
                                                                    where IC_Entity : class, IC_LogRecordWithChangeInfo, new()
    {
        /// <summary>Получить условия для экспорта в компанию</summary>
        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            // Ship-owned log records go to the company when never exported or when modified after
            // the last export. Unlike entities, this also applies in recovery.
            var conditions = new List<Expression<Func<IC_Entity, bool>>>();

            conditions.Add(item => !item.C_ChangeInfo.ExportDate.HasValue ||
                                    item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate);

            return conditions;
        }

        /// <summary> Получение данных об изменениях в экспортированной сущности </summary>
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            // Builds a single imitated change record from the exported entity's own change info.
            var infoRec = ChangingEntityManager.CreateChangeInfoImitator((IChangingEntity)exportedEntity);
            return new List<ChangeInfoRecord>() { infoRec };
        }
    }


    /// <summary> Интерфейс для поддерживающих ChangeInfo сущностей </summary>
    abstract class IEntityOwnedByShipLoader<ChEntity, IC_Entity> : IEntityLoader<ChEntity, IC_Entity>
                                                                where ChEntity : IChangingEntity<IC_Entity>
                                                                where IC_Entity : class, IC_EntityWithChangeInfo, new()
    {
        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            return GetConditionsForExportCommon(args);
        }
        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            return GetConditionsForExportCommon(args);
        }

        protected virtual List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportCommon(EIArgs args)
        {
            var conditions = new List<Expression<Func<IC_Entity, bool>>>();

            // In recovery the condition is dropped and every row is sent again. Otherwise a row
            // goes out if never exported, or if its modify date is later than its export date:
            // exported at 10:00 and changed at 10:05 means it is sent again.
            if(!args.IsRecovering)
                conditions.Add(item => !item.C_ChangeInfo.ExportDate.HasValue ||
                                        item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate);
            return conditions;            
        }

        /// <summary> Получение данных об изменениях в экспортированной сущности </summary>
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            var infoRec = ChangingEntityManager.CreateChangeInfoImitator(exportedEntity);
            return new List<ChangeInfoRecord>() { infoRec };
        }
    }

    /// <summary> Базовый класс для загрузки сущностей с ChangeInfo </summary>
    /// <typeparam name="ChEntity">Класс обеспечения загружаемой сущности </typeparam>
    /// <typeparam name="IC_Entity">Тип контэнера данных сущности </typeparam>
    abstract class IEntityLoader<ChEntity, IC_Entity> : ILogRecordLoader<ChEntity, IC_Entity>
                                                                            where ChEntity : IChangingEntity<IC_Entity>
                                                                            where IC_Entity : class, IC_EntityWithChangeInfo, new()
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        protected IEntityLoader()
        {
            // Created here, not in the base, because only entities with change info can be looked
            // up by id or outer id.
            _LoadByIdOrIDOuterService = new LoadByIdOrIDOuterService<ChEntity, IC_Entity>(GetAllForLoadingByIdOrIDOuter,
                                                                                             GetConditionsForLoadEntityByIDOuter,
                                                                                             CreateEntityLoadedByIdOrIDOuter);
        }

        #region Import

        /// <summary> Получить привязанные друг к другу сущности хранилища </summary>
        protected abstract IQueryable<IC_Entity> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences);
        /// <summary> Получить условия для загрузки сущности по IDOuter </summary>
        protected abstract List<Expression<Func<IC_Entity, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args);

        /// <summary> Выполнить команду на удаление в рамках транзакции </summary>
        protected internal override void ExecuteRemoveCommandInTransact(RemoveCommand cmd, EIArgs args, ref List<UsedContext> listUsedContext)
        {
            // A command may carry a local id or an outer id; the local id wins when both are set.
            // With neither set, or no matching row, the command is ignored.
            ChEntity entity = default(ChEntity);
            if (cmd.IdEntity.HasValue)
                entity = GetEntityById(cmd.IdEntity.Value, false);
            else if (cmd.IDEntityOuter.HasValue)
                entity = GetEntityByIDOuter(cmd.IDEntityOuter.Value, args, false);

            if (entity != null)
                DeleteByRemoveCommandInTransact(entity, ref listUsedContext);
        }
        /// <summary>Удалить объект проходящий в рамках какой либо транзакции</summary>
        protected internal virtual void DeleteByRemoveCommandInTransact(ChEntity entity, ref List<UsedContext> listUsedContext)
        {
            entity.RemoveCommandExecuteInTransact(ref listUsedContext);
        }

        #endregion
        #region Common

        /// <summary> Создать сущность на основе контэйнера 'IC_Entity' привязанную к Context </summary>
        protected abstract ChEntity CreateEntityLoadedByIdOrIDOuter(IC_Entity c_entity, MainContext context);

        #endregion
    }
}
