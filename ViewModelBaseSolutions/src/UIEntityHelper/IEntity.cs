/*
 * Declares entity contracts: identity, validity and change tracking layered over add, save and
 * delete.
 */
namespace ViewModelBaseSolutions.UIEntityHelper
{
    public interface IEntity : IEntityBase
    {
        int Id { get; }

        /// <summary>
        /// Any class already meets this through object.ToString, so implementers need not override
        /// it.
        /// </summary>
        string ToString();

        bool IsValid();

        bool WasPropertiesValuesChanged { get; }
    }

    public interface IEntityBase
    {
        void Add();

        bool Save();

        void Delete();
    }
}
