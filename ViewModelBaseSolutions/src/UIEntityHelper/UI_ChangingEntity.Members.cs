using System;

namespace ViewModelBaseSolutions.UIEntityHelper
{
    /// <summary>
    /// Wrapper-members of <see cref="UI_ChangingEntity{TEntity}"/> for the corresponding entity's members.
    /// The DB members are those of <see cref="DBServices.IEntity"/>, which every EF4 entity implements.
    /// </summary>
    public abstract partial class UI_ChangingEntity<TEntity>
    {
        /// <summary>
        /// Wrapper-property for the corresponding entity's property.
        /// </summary>
        public override int Id => _entity.Id;
        public override bool WasPropertiesValuesChanged => ((DBServices.IEntity)_entity).WasPropertiesValuesChanged;

        /// <summary>
        /// IDOuter of the corresponding entity (read only).
        /// </summary>
        public int? IDOuter => _entity.IDOuter;
        /// <summary>
        /// Creation date from the change-tracking record of the entity; null while no record is loaded.
        /// </summary>
        public DateTime? CreateDate => _entity.ChangeInfoForViewing?.CreateDate;

        /// <summary>
        /// Saving this view-model as new record into the DB
        /// </summary>
        public virtual void Add() => ((DBServices.IEntity)_entity).AddComplex();
        /// <summary>
        /// Saving changes of this view-model into the DB
        /// </summary>
        /// <returns>returns true if there were changes and saving has been done</returns>
        public virtual bool Save() => ((DBServices.IEntity)_entity).Save();
        /// <summary>
        /// Marks the record corresponding to this view-model as deleted
        /// </summary>
        public virtual void Delete() => ((DBServices.IEntity)_entity).DeleteWithImitator();
    }
}
