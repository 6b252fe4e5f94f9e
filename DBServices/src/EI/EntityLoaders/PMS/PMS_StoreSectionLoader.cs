/*
 * Loads store sections, which form a parent/child tree owned by a ship. Only company export is
 * supported; ship export throws. Import adds a section and then walks its SectionChildren, setting
 * each child's IdParent to the parent's Id before adding that child recursively. Delete loads the
 * subsections and removes the whole subtree bottom-up before the section itself. All steps run
 * inside the shared listUsedContext.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using DBServices.PMS;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using BaseLib;

namespace DBServices.EI.EntityLoaders.PMS
{
    class PMS_StoreSectionLoader : IEntityOwnedByShipLoader<PMS_StoreSection, pms_StoreSection>
    {
        /// <summary>
        /// На кораблях не используется.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        protected override IQueryable<pms_StoreSection> GetForExportToShip(MainContext context)
        {
            // Any call raises NotImplementedException, so ship export must not be routed to this
            // loader.
            throw new NotImplementedException();
        }

        protected override IQueryable<pms_StoreSection> GetForExportToCompany(MainContext Context)
        {
            // Company export adds only the change info and no ship condition.
            return Context.pms_StoreSections.Include(ChangeInfoRecord.EntityName);
        }

        protected override IQueryable<pms_StoreSection> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            ObjectQuery<pms_StoreSection> query = context.pms_StoreSections

                ;
            if (loadWithReferences)
                query = query.Include(ChangeInfoRecord.EntityName)
                
                ;
            return query;
        }

        protected override List<Expression<Func<pms_StoreSection, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            var result = new List<Expression<Func<pms_StoreSection, bool>>>();
            if (shipId.HasValue)
                result.Add(item => item.IdShip == shipId.Value);
            return result;
        }

        protected override PMS_StoreSection CreateEntity(pms_StoreSection c_entity)
        {
            return new PMS_StoreSection(c_entity);
        }

        protected override PMS_StoreSection CreateEntityLoadedByIdOrIDOuter(pms_StoreSection c_entity, MainContext context)
        {
            return new PMS_StoreSection(c_entity, context);
        }

        protected internal override void AddByImportInTransact(PMS_StoreSection entity, ref List<UsedContext> listUsedContext)
        {
            // The parent is added first. Its Id is read only after AddInTransact, and each child
            // is stamped with that Id.
            entity.AddInTransact(ref listUsedContext);
            //дочерние
            if (entity.SectionChildren != null)
            {
                foreach (var item in entity.SectionChildren)
                {
                    item.IdParent = entity.Id;//Сохраняем дочерние опосредовано через родительскую
                    // Recursion handles any depth. For A with child B and grandchild C, the order
                    // is A, then B with IdParent=A.Id, then C with IdParent=B.Id.
                    AddByImportInTransact(item, ref listUsedContext);
                }
            }
        }

        protected internal override void DeleteByRemoveCommandInTransact(PMS_StoreSection entity, ref List<UsedContext> listUsedContext)
        {
            // Subsections are loaded first so the recursion sees the current children, not
            // whatever happened to be in memory.
            entity.LoadSubSection();
            foreach (var child in entity.SectionChildren)
            {
                DeleteByRemoveCommandInTransact(child, ref listUsedContext);
            }
            // The parent is deleted last. For A→B→C the order is C, B, A.
            entity.DeleteInTransact(ref listUsedContext);
        }
        
    }
}
