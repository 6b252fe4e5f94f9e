using System;
using DBServices.UsualEntity;
using DBServices.Base_Entity.ChangingEntities;

namespace DBServices.EI.Import
{
    /// <summary> Менеджер для распаковки выгруженного пакета </summary>
    public class ImportManager
    {
        private EIArgs _Args { get; set; }
        private LoaderByIdOrIDOuter _LoaderByIdOrIDOuter { get; set; }
        private ExportImportPackage _Package { get; set; }

        public ImportManager(ExportImportPackage package)
        {
            // All loaders and remove commands made by this manager use the ship id of the package
            // they were built from.
            _Args = new EIArgs(package.IdShip);
            _Package = package;
            _LoaderByIdOrIDOuter = new LoaderByIdOrIDOuter(_Args);
        }

        #region Получение объектов из пакета

        /// <summary> Выдать импортер для загрузки данных из пакета @пакет@ </summary>
        public Importers.Importer<ChEntity> GetImporter<ChEntity>() where ChEntity : IChangingEntity
        {
            //  для распаковки нам нужен лоадер
            EntityLoaders.ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityLoader();
            // Each call gives a new importer for the entity type, sharing this manager's package
            // and args.
            return new Importers.Importer<ChEntity>(loader, _Package, _Args);
        }

        /// <summary> Создать единственный объект загрузчика файлов пакета для объекта сущности @entity@ </summary>
        public Importers.FileContentImporter<TFile> GetFileContentImporter<TFile>() where TFile : IFileExportImport
        {
            return new Importers.FileContentImporter<TFile>(this._Package);
        }

        #endregion


        #region Интерфейс загрузки объекта как ссылки по ИД или ИД Внешней Организации
        /// <summary> Существует сущность с Ид, но лиро ли это? А может просто ссылка на объект другой сущности? А может данный Ид является внутренним ИД карты?.. </summary>
        public bool IsEntityWithIdExisted<ChEntity>(int id) where ChEntity : IChangingEntity
        {
            return _LoaderByIdOrIDOuter.IsEntityWithIdExisted<ChEntity>(id);
        }

        /// <summary> Получить внутренний ИД объекта сущности по внешнему ИД @idOuter@</summary>
        public int? GetEntityIdByIDOuter<ChEntity>(int idOuter) where ChEntity : IChangingEntity
        {
            return _LoaderByIdOrIDOuter.GetIdByIDOuter<ChEntity>(idOuter);
        }

        /// <summary> Загрузить объект сущности по его внешнему или внутреннему ИД</summary>
        /// <param name="loadRefFullInfo"> Полностью ли загружать все ссылки на других сущностях и их ссылки? True - полностью, false - только для навигационной информации </param>
        public ChEntity GetByIdOrIDOuter<ChEntity>(int? idOuter, int? id, bool loadRefFullInfo) where ChEntity : IChangingEntity
        {
            // When both are given, the internal id wins. If id is null, idOuter must have a value,
            // otherwise the cast to int throws.
            return (id != null) ? _LoaderByIdOrIDOuter.GetEntityById<ChEntity>((int)id, loadRefFullInfo) :
                                  _LoaderByIdOrIDOuter.GetEntityByIDOuter<ChEntity>((int)idOuter, loadRefFullInfo);
        }
        #endregion

        #region Интерфейс сборки валидации удаления через команду на удаление

        /// <summary> Создать команду на удаление для элемента @entity@ без ввода имени технического пользователя-загрузчика команд</summary>
        public RemoveCommand CreateRemoveCommand<TEntity>(TEntity entity, DateTime cmdDate, bool isReject) where TEntity : IChangingEntity
        {
            // isReject and cmdDate are passed through as given, and the ship id always comes from
            // the package.
            return RemoveCommandManager.CreateRemovingCommandForEntity<TEntity>(entity, _Args.IdShip, isReject, cmdDate);
        }
        #endregion
    }
}
