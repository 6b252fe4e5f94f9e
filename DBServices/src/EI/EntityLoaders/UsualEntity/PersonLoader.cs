/*
 * Loads persons as ship-owned entities that travel only from ship to company. Export to the
 * company selects persons whose rank has IsResponsible true, together with their change info and
 * rank, and export to the ship throws NotSupportedException. Lookups by id or outer id can include
 * change info, and a given ship id filters on the person's own IdShip.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.UsualEntity
{
    internal class PersonLoader : IEntityOwnedByShipLoader<Person, C_Person>
    {
        protected override IQueryable<C_Person> GetForExportToCompany(MainContext Context)
        {
            // The IsResponsible filter matches the one RankLoader applies to ranks sent to ships,
            // so only persons holding those ranks are exported.
            return from item in Context.C_Persons.Include(ChangeInfoRecord.EntityName).Include(Rank.EntityName) where item.C_Rank.IsResponsible == true select item;
        }

        /// <summary>
        /// Persons go from ships to the company only.
        /// </summary>
        protected override IQueryable<C_Person> GetForExportToShip(MainContext context)
        {
            throw new NotSupportedException();
        }

        protected override IQueryable<C_Person> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<C_Person> q = context.C_Persons;
            if (loadWithReferences)
            {
                q = q.Include(ChangeInfoRecord.EntityName);
            }
            return q;
        }

        protected override List<Expression<Func<C_Person, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var conditions = new List<Expression<Func<C_Person, bool>>>();
            // Unlike the PMS loaders, the ship filter reads IdShip on the person itself rather
            // than going through a related row.
            if (shipId.HasValue)
                conditions.Add(item => item.IdShip == shipId.Value);
            return conditions;
        }

        protected override Person CreateEntity(C_Person c_entity)
        {
            return new Person(c_entity);
        }

        protected override Person CreateEntityLoadedByIdOrIDOuter(C_Person c_entity, MainContext context)
        {
            return new Person(c_entity, context);
        }
    }
}
