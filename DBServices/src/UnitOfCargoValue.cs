/*
 * Four cargo units, from t = 0 through Passengers = 3.
 */
namespace DBServices
{

    public enum UnitOfCargoValue
    {
        t,
        m3,
        t_DWT,
        Passengers
    }
}
