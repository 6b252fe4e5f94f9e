/*
 * Gives export and import code typed access to the per-entity loaders for lookups by internal Id
 * and by external IDOuter. Each method asks LoadersFactory for the loader of the requested entity
 * type and forwards the call to it. Only the IDOuter lookups also pass the EIArgs kept from
 * construction; the Id lookups ignore them.
 */
using System.Data.Common;

using DBServices.EI.EntityLoaders;

namespace DBServices.EI
{
    /// <summary>
    /// Методы загрузки сущностей по Id и IDOuter не обладают универсальной сигнатурой.
    /// </summary>
    class LoaderByIdOrIDOuter
    {
        #region Properties

        /// <summary>
        /// Set once in the constructor and passed unchanged to every IDOuter lookup, so one
        /// instance always resolves IDOuter values against the same arguments.
        /// </summary>
        EIArgs _Args { get; set; }

        #endregion

        #region Инициализация / диспозиция

        public LoaderByIdOrIDOuter(EIArgs args)
        {
            _Args = args;
        }

        #endregion
        #region Публичные методы

        public ChEntity GetEntityById<ChEntity>(int id, bool loadWithReferences)
            where ChEntity : IChangingEntity
        {
            ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityLoader();
            return loader.GetEntityById(id, loadWithReferences);
        }

        public ChEntity GetEntityByIDOuter<ChEntity>(int idOuter, bool loadWithReferences)
            where ChEntity : IChangingEntity
        {
            ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityLoader();
            return loader.GetEntityByIDOuter(idOuter, _Args, loadWithReferences);
        }

        public int? GetIdByIDOuter<ChEntity>(int idOuter)
            where ChEntity : IChangingEntity
        {
            ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityLoader();
            return loader.GetEntityIdByIDOuter(idOuter, _Args);
        }

        public bool IsEntityWithIdExisted<ChEntity>(int id)
            where ChEntity : IChangingEntity
        {
            ILoader<ChEntity> loader = LoadersFactory<ChEntity>.GetEntityLoader();
            return loader.IsEntityWithIdExisted(id);
        }
        #endregion
    }


}
