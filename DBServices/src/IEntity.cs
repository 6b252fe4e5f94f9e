/*
 * An entity with a settable Id and change detection; both save methods report their outcome as a
 * bool.
 */
namespace DBServices
{
    public interface IEntity
    {
        int Id { get; set; }
        bool WasPropertiesValuesChanged { get; }
        bool Save();
        bool SaveComplex();
        void AddComplex();
        void DeleteWithImitator();
    }
}
