using System.Data.Entity;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using BaseLib;
using DBServices.EDM;

namespace DBServices
{
    /// <summary>
    /// Representa al objeto cuyo tiene en el basedatos el campo IdUser.
    /// </summary>
    public abstract class IAccess : MainEntity
    {
        #region Abstract methods

        /// <summary>
        /// Id de usuario al que esta asociado este objeto
        /// </summary>
        public abstract int IdUser { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="IAccess"/> class.
        /// </summary>
        /// <param name="EntitySetName">Name of the entity set.</param>
        public IAccess(string EntitySetName) : base(EntitySetName) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IAccess"/> class.
        /// </summary>
        /// <param name="EntitySetName">Name of the entity set.</param>
        /// <param name="id">The id.</param>
        public IAccess(string EntitySetName, int id) : base(EntitySetName, id) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IAccess"/> class.
        /// </summary>
        /// <param name="EntitySetName">Name of the entity set.</param>
        /// <param name="entity">The entity.</param>
        internal IAccess(string EntitySetName, EntityObject entity) : base(EntitySetName, entity) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IAccess"/> class.
        /// </summary>
        /// <param name="EntitySetName">Name of the entity set.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="context">The context.</param>
        internal IAccess(string EntitySetName, EntityObject entity, MainContext context) : base(EntitySetName, entity, context, false) { }

        #endregion
    }
}
