/*
 * Looks up entities by their own Id or by IDOuter through three delegates given at construction:
 * one builds the base query for a context, one gives extra filters for a ship, and one wraps a
 * found row. Each method opens its own context. The two methods that return entities leave that
 * context open and pass it to the wrapper; the Id lookup and the existence check dispose it.
 */
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Linq.Expressions;
using DBServices.EDM;

namespace DBServices.EI.Services
{
    class LoadByIdOrIDOuterService<ChEntity, IC_Entity> : ILoadByIdOrIDOuterService<ChEntity>
        where ChEntity : IChangingEntity<IC_Entity>
        where IC_Entity : class, IC_EntityWithChangeInfo
    {
        internal LoadByIdOrIDOuterService(GetIC_EntitiesMethod getEntitiesForLoad,
            GetConditionsMethod getConditionsForLoad, EntityConstructor createEntity)
        {
            _GetEntitiesForLoad = getEntitiesForLoad;
            _GetConditionsForLoad = getConditionsForLoad;
            _CreateEntity = createEntity;
        }

        public ChEntity GetEntityById(int id, bool loadWithReferences)
        {
            MainContext context = MainEntity.CreateCurrentContext();
            IQueryable<IC_Entity> c_entities = _GetEntitiesForLoad(context, loadWithReferences);
            // Returns default(ChEntity) when no row has this Id; otherwise the row is wrapped with
            // the context that ran the query.
            IC_Entity entity = c_entities.Where(item => item.Id == id).FirstOrDefault();
            if (entity == null)
                return default(ChEntity);
            return _CreateEntity(entity, context);
        }

        public ChEntity GetEntityByIDOuter(int idOuter, EIArgs args, bool loadWithReferences)
        {
            MainContext context = MainEntity.CreateCurrentContext();
            IQueryable<IC_Entity> c_entities = _GetEntitiesForLoad(context, loadWithReferences);
            c_entities = c_entities.Where(item => item.IDOuter == idOuter);
            // Ship filters come from args.IdShip, so args must not be null; a null list adds no
            // filters and the first IDOuter match is taken.
            List<Expression<Func<IC_Entity, bool>>> conditions = _GetConditionsForLoad(args.IdShip);
            if (conditions != null)
                foreach (Expression<Func<IC_Entity, bool>> condition in conditions)
                    c_entities = c_entities.Where(condition);
            IC_Entity result = c_entities.FirstOrDefault();
            return result != null ? _CreateEntity(result, context) : default(ChEntity);
        }

        public int? GetEntityIdByIDOuter(int idOuter, EIArgs args)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                try
                {
                    IQueryable<IC_Entity> c_entities = _GetEntitiesForLoad(context, false);
                    c_entities = c_entities.Where(item => item.IDOuter == idOuter);
                    List<Expression<Func<IC_Entity, bool>>> conditions = _GetConditionsForLoad(args.IdShip);
                    if (conditions != null)
                        foreach (Expression<Func<IC_Entity, bool>> condition in conditions)
                            c_entities = c_entities.Where(condition);
                    // FirstOrDefault gives 0 when nothing matches, and any Id of 0 or less is
                    // returned as null, so no match yields null rather than 0.
                    int result = c_entities.Select(item => item.Id).FirstOrDefault();
                    return result <= 0 ? default(int?) : result;
                }
                catch
                {
                    throw;
                }
            }
        }

        public bool IsEntityWithIdExisted(int id)
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
                try
                {
                    // References are not loaded, since only existence is asked.
                    IQueryable<IC_Entity> c_entities = _GetEntitiesForLoad(context, false);
                    return c_entities.Where(item => item.Id == id).Any();
                }
                catch
                {
                    throw;
                }
        }
       
        #region Инфраструктура
        #region Подконтрольные Методы
        #region Типы Методов
        /// <summary>
        /// Wraps a found row together with the context that loaded it.
        /// </summary>
        internal delegate ChEntity EntityConstructor(IC_Entity c_entity, MainContext context);
        internal delegate IQueryable<IC_Entity> GetIC_EntitiesMethod(MainContext Context,
            bool LoadWithReferences);
        /// <summary>
        /// Returns filters for the given ship id; it may return null, which adds no filters.
        /// </summary>
        internal delegate List<Expression<Func<IC_Entity, bool>>> GetConditionsMethod(int? shipId);
        #endregion
        #region Объекты Парамметров
        /// <summary>
        /// Set once by the constructor and used by every lookup.
        /// </summary>
        GetIC_EntitiesMethod _GetEntitiesForLoad;
        GetConditionsMethod _GetConditionsForLoad;
        EntityConstructor _CreateEntity;
        #endregion 
        #endregion 
        #endregion        
    }
}
