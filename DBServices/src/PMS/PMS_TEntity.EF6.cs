/*
 * Base for template entities: the outer id always reads null and ignores writes, IsUseTemplate is
 * always false, the entity type is TemplateEntity, and the constructors only pass their arguments
 * to the changing-entity base.
 */
using DBServices.EDM;

namespace DBServices.PMS
{
    public abstract class PMS_TEntity<IC_Entity>: PMS_ChangingEntityBase<IC_Entity>, ITEntity
        where IC_Entity: class, IC_LogRecordWithChangeInfo, new()
    {
        public override int? IDOuter 
        {
            get => default(int?);
            set { }
        }
        public bool IsUseTemplate => false;
        public override EntityTypeVariant EntityType => EntityTypeVariant.TemplateEntity;



        protected PMS_TEntity() : base() { }
        protected PMS_TEntity(int id) : base(id) { }
        protected PMS_TEntity(IC_Entity entity) : base(entity) { }
        protected PMS_TEntity(IC_Entity entity, MainContext context) : base(entity, context) { }

    }
}
