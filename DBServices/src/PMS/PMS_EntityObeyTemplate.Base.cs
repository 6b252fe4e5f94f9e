/*
 * Defines the shared base for changing entities that may follow a template and that belong to a
 * ship. Derived classes supply IsUseTemplate and TEntity. IsUsingChangeInfoCommon reports
 * IsUseTemplate unchanged. SecondaryChangingEntitiesForMerging exposes TEntity as the single extra
 * entity to merge. All four constructors pass straight through to PMS_ChangingEntity.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using DBServices.EDM;

namespace DBServices.PMS
{
    public abstract class PMS_EntityObeyTemplate : PMS_ChangingEntity, IPMS_EntityObeyTemplate, PMS_IIsOwnedByShip, PMS_IHasTransformerChangeInfo
    {
        public abstract bool IsUseTemplate { get; }        

        /// <summary>
        /// Both accessors throw NotImplementedException here, so any derived class that reads or
        /// writes IdShip must override it.
        /// </summary>
        public virtual int? IdShip
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }


        public bool IsUsingChangeInfoCommon
        {
            get { return IsUseTemplate; }
        }


        public List<PMS_ChangingEntity> SecondaryChangingEntitiesForMerging
        {
            // A new one-item list is built on each read, so callers that add to it do not affect
            // the entity. The cast throws InvalidCastException if TEntity is not a
            // PMS_ChangingEntity.
            get { return new List<PMS_ChangingEntity> { (PMS_ChangingEntity)TEntity }; }
        }


        public abstract PMS_TEntity TEntity
        { get; }


        protected PMS_EntityObeyTemplate(string EntitySetName) : base(EntitySetName) { }
        protected PMS_EntityObeyTemplate(string EntitySetName, int id) : base(EntitySetName, id) { }
        protected PMS_EntityObeyTemplate(string EntitySetName, EntityObject entity) : base(EntitySetName, entity) { }
        protected PMS_EntityObeyTemplate(string EntitySetName, EntityObject entity, MainContext context) : base(EntitySetName, entity, context)
        { }
        
    }
}
