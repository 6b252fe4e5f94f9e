/*
 * Wraps a template-bound entity so that it can take part in change-info handling and merging.
 * Subclasses supply IsUseTemplate and TEntity. IsUsingChangeInfoCommon mirrors IsUseTemplate. The
 * merge list exposes TEntity as the only secondary changing entity.
 */
using System;
using System.Collections.Generic;
using DBServices.PMS;
using System.Data.Objects.DataClasses;
using DBServices.EDM;

namespace DBServices.PMS
{
    public abstract class PMS_EntityObeyTemplate<IC_Entity> : 
        PMS_ChangingEntity<IC_Entity>, 
        IPMS_EntityObeyTemplate, PMS_IIsOwnedByShip, PMS_IHasTransformerChangeInfo
        
        where IC_Entity : EntityObject, IC_EntityWithChangeInfo
    {

        protected PMS_EntityObeyTemplate(string EntitySetName) : base(EntitySetName) { }
        protected PMS_EntityObeyTemplate(string EntitySetName, int id) : base(EntitySetName, id) { }
        protected PMS_EntityObeyTemplate(string EntitySetName, IC_Entity entity) :base(EntitySetName,entity)  { }
        protected PMS_EntityObeyTemplate(string EntitySetName, IC_Entity entity, MainContext context)
            : base(EntitySetName, entity, context)  { }

        public abstract bool IsUseTemplate { get; }

        public bool IsUsingChangeInfoCommon { get { return IsUseTemplate; } }

        public virtual int? IdShip
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        

        public List<PMS_ChangingEntity> SecondaryChangingEntitiesForMerging
        {
            get
            {
                // A new one-element list is built on each read, so a caller that adds to it does
                // not affect later reads. TEntity must also derive from PMS_ChangingEntity, or
                // this cast throws InvalidCastException.
                return new List<PMS_ChangingEntity>() { (PMS_ChangingEntity)TEntity };
            }
        }

        public  abstract PMS_TEntity TEntity { get; }
}
}
