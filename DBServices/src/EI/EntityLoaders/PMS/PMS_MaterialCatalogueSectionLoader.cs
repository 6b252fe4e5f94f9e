using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using DBServices;
using DBServices.UsualEntity;
using DBServices.EDM;
using DBServices.PMS;

namespace DBServices.EI.EntityLoaders.PMS
{
    internal class PMS_MaterialCatalogueSectionLoader : IEntityOwnedByCompanyLoader<PMS_MaterialCatalogueSection, pms_MaterialCatalogueSection>
    {
        /// <summary> Подготовить и вернуть нужный набор объектов для экспорта на судно. </summary>
        protected override IQueryable<pms_MaterialCatalogueSection> GetForExportToShip(MainContext context)
        {
            // The change-info record is loaded eagerly, so the exported sections carry their
            // change history.
            return context.pms_MaterialCatalogueSections.Include(ChangeInfoRecord.EntityName);
        }

        /// <summary> Получить запрос, с помощью которого можно будет загрузить сущность по ИД или внешнему ИД </summary>
        protected override IQueryable<pms_MaterialCatalogueSection> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            var rezult = context.pms_MaterialCatalogueSections;
            // Without references the plain set is queried, so only navigation data is available.
            if (loadWithReferences)
                return rezult.Include(ChangeInfoRecord.EntityName);
            return rezult;
        }

        /// <summary> Заполнить объект для экспорта данными, без загрузки в КС доп. вещей вообще </summary>
        protected override PMS_MaterialCatalogueSection CreateEntity(pms_MaterialCatalogueSection c_entity)
        {
            return new PMS_MaterialCatalogueSection(c_entity);
        }

        /// <summary> Заполнить объект в рамках переданного контекста. Для импорта.</summary>
        protected override PMS_MaterialCatalogueSection CreateEntityLoadedByIdOrIDOuter(pms_MaterialCatalogueSection c_entity, MainContext context)
        {
            return new PMS_MaterialCatalogueSection(c_entity, context);
        }

        /// <summary> Добавить объект в транзакции при импорте. При этом добавлять надо все нескомплексные объекты </summary>
        protected internal override void AddByImportInTransact(PMS_MaterialCatalogueSection entity, ref List<UsedContext> listUsedContext)
        {
            // The parent must be added first so that entity.Id is valid before it is copied into
            // each child's IdParent.
            entity.AddInTransact(ref listUsedContext);
            if (entity.SectionChildren != null)
            {
                foreach (var child in entity.SectionChildren)
                {
                    child.IdParent = entity.Id;
                    // Children always take the parent's catalogue, whatever value they arrived
                    // with.
                    child.IdMaterialCatalogue = entity.IdMaterialCatalogue;
                    AddByImportInTransact(child, ref listUsedContext);
                }
            }
        }

        /// <summary> Удалить объект в транзакции при обработке команд на удаление. При этом удалить надо все нескомплексные объекты </summary>
        protected internal override void DeleteByRemoveCommandInTransact(PMS_MaterialCatalogueSection entity, ref List<UsedContext> listUsedContext)
        {
            // Subsections are loaded and deleted first, depth-first, so a parent row is never
            // deleted while its children still point to it.
            entity.LoadSubSection();
            foreach (var child in entity.SectionChildren)
            {
                DeleteByRemoveCommandInTransact(child, ref listUsedContext);
            }
            entity.DeleteInTransact(ref listUsedContext);
        }

    }
}
