/*
 * Loads ranks as company-owned entities. Export to ships sends only ranks with IsResponsible true,
 * together with their change info, and lookups by id or outer id include change info only when
 * asked.
 */
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.UsualEntity
{
    internal class RankLoader : IEntityOwnedByCompanyLoader<Rank, C_Rank>
    {
        protected override IQueryable<C_Rank> GetForExportToShip(MainContext context)
        {
            return from item in context.C_Ranks.Include(ChangeInfoRecord.EntityName) where item.IsResponsible == true select item;
        }

        protected override IQueryable<C_Rank> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<C_Rank> q = context.C_Ranks;
            if (loadWithReferences)
            {
                q = q.Include(ChangeInfoRecord.EntityName);
            }
            return q;
        }
        
        protected override Rank CreateEntity(C_Rank c_entity)
        {
            return new Rank(c_entity);
        }

        /// <summary>
        /// The context-taking constructor serves the id lookup path, while CreateEntity builds the
        /// rank from the row alone.
        /// </summary>
        protected override Rank CreateEntityLoadedByIdOrIDOuter(C_Rank c_entity, MainContext context)
        {
            return new Rank(c_entity, context);
        }
    }
}
