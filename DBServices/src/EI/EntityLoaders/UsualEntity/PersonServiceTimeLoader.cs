/*
 * Loads person service-time records, which belong to ships. Both export directions read the same
 * table with change info included. Unless recovering, the inherited filter keeps records never
 * exported or modified since export. Ship export also narrows this to persons of args.IdShip.
 * Loading by id or IDOuter reads the same table and applies the same person-ship filter when a
 * ship is given.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.EI.Services;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.UsualEntity
{
    /// <summary> PersonServiceTime Loader </summary>
    class PersonServiceTimeLoader : IEntityOwnedByShipLoader<PersonServiceTime, C_PersonServiceTime>
    {
        #region Export

        protected override IQueryable<C_PersonServiceTime> GetForExportToShip(MainContext context, EIArgs args)
        {
            return getForExportWithCommonReference(context);
        }

        /// <summary>
        /// The base builds a new list on each call, so adding to it touches no shared state. Not
        /// recovering with IdShip 5 gives two conditions; recovering with no ship gives none.
        /// </summary>
        protected override List<Expression<Func<C_PersonServiceTime, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToShip(args);

            // Filters through the C_Person navigation, so a record goes to the ship its person
            // belongs to.
            if(args.IdShip.HasValue)
                conditions.Add(item => item.C_Person.IdShip == args.IdShip.Value);

            return conditions;
        }

        /// <summary>
        /// Same query as ship export, but the inherited company conditions add no ship restriction.
        /// </summary>
        protected override IQueryable<C_PersonServiceTime> GetForExportToCompany(MainContext Context, EIArgs args)
        {
            return getForExportWithCommonReference(Context);
        }

        /// <summary>
        /// Shared by both export directions so they load the same change-info navigation.
        /// </summary>
        private static IQueryable<C_PersonServiceTime> getForExportWithCommonReference(MainContext Context)
        {
            return Context.C_PersonServiceTimes.Include(ChangeInfoRecord.EntityName);
        }

        #endregion

        #region Import

        protected override IQueryable<C_PersonServiceTime> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            DbQuery<C_PersonServiceTime> result = context.C_PersonServiceTimes;

            // The change-info navigation is loaded only when references are asked for; Include
            // returns a new query, hence the reassignment.
            if(loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);

            return result;
        }

        protected override List<Expression<Func<C_PersonServiceTime, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            var conditions = new List<Expression<Func<C_PersonServiceTime, bool>>>();

            // With IdShip 5, an IDOuter lookup only matches records whose person is on ship 5;
            // without a ship id the list is empty.
            if (args.IdShip.HasValue)
                conditions.Add(item => item.C_Person.IdShip == args.IdShip.Value);

            return conditions;
        }

        #endregion

        #region Common

        protected override PersonServiceTime CreateEntity(C_PersonServiceTime c_entity)
        {
            return new PersonServiceTime(c_entity);
        }

        /// <summary>
        /// Unlike CreateEntity, the context the record was loaded from is passed to the entity.
        /// </summary>
        protected override PersonServiceTime CreateEntityLoadedByIdOrIDOuter(C_PersonServiceTime c_entity, MainContext context)
        {
            return new PersonServiceTime(c_entity, context);
        }

        #endregion
    }
}
