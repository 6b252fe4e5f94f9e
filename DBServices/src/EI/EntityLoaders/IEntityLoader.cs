/*
 * Extends the log-record loader for entities that can be looked up by their own id or by an outer
 * id, and gives remove commands a working handler. The constructor builds the lookup service from
 * three abstract hooks, so a concrete subclass supplies only the query, the outer-id conditions
 * and the factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using System.Linq.Expressions;
using DBServices.EI.Services;
using DBServices.EI.Import;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders
{
    abstract class IEntityLoader<ChEntity, IC_Entity> : ILogRecordLoader<ChEntity, IC_Entity>
        where ChEntity : IChangingEntity<IC_Entity>
        where IC_Entity : class, IC_EntityWithChangeInfo
    {
        abstract protected IQueryable<IC_Entity> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences);
        abstract protected List<Expression<Func<IC_Entity, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId);

        abstract protected ChEntity CreateEntityLoadedByIdOrIDOuter(IC_Entity c_entity, MainContext context);

        protected IEntityLoader()
            : base()
        {
            _LoadByIdOrIDOuterService = new LoadByIdOrIDOuterService<ChEntity, IC_Entity>(GetAllForLoadingByIdOrIDOuter, GetConditionsForLoadEntityByIDOuter, CreateEntityLoadedByIdOrIDOuter);
        }

        protected internal override void ExecuteRemoveCommandInTransact(RemoveCommand cmd, EIArgs args, ref List<UsedContext> listUsedContext)
        {
            ChEntity e=default(ChEntity);
 
            // IdEntity wins when both ids are set: a command with IdEntity 5 and IDEntityOuter 12
            // loads by id 5 only, and references are never loaded for removal.
            if(cmd.IdEntity!=null)
                e=GetEntityById(cmd.IdEntity.Value, false);
            else if(cmd.IDEntityOuter!=null)
                e = GetEntityByIDOuter(cmd.IDEntityOuter.Value, args, false); 
            // If neither id is set or no entity matches, the command is skipped without error.
            if(e!=null)
                DeleteByRemoveCommandInTransact(e, ref listUsedContext);
        }

        virtual protected internal void DeleteByRemoveCommandInTransact(ChEntity entity, ref List<UsedContext> listUsedContext)
        {
            entity.RemoveCommandExecuteInTransact(ref listUsedContext);
        }
    }
}
