namespace DBServices.EI.Services
{
    /// <summary>
    /// Служба загрузки сущности по идентификатору или внешнему идентификатору.
    /// </summary>
    internal interface ILoadByIdOrIDOuterService<ChEntity> where ChEntity : IChangingEntity
    {
        /// <summary>
        /// Same lookups as the loader, offered as a separate service.
        /// </summary>
        ChEntity GetEntityById(int id, bool loadWithReferences);

        ChEntity GetEntityByIDOuter(int idOuter, EIArgs args, bool loadWithReferences);

        /// <summary>
        /// Returns null when no entity matches the outer id.
        /// </summary>
        int? GetEntityIdByIDOuter(int idOuter, EIArgs args);

        bool IsEntityWithIdExisted(int id);
    }
}
