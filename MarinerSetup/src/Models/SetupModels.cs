/*
 * Defines enums for the setup outcome, single- or multi-user regime, server or client type, and
 * the lowercase tokens naming the language, regime and type a session can carry.
 */
namespace MarinerSetup.Models
{
    #region Operation types

    public enum SetupResult
    {
        Success,
        Canceled,
        Error
    }


    public enum RegimeType
    {
        ForSingleUser,
        ForMultiUsers
    }

    public enum SetupType
    {
        Server,
        Client    // for ... local user, in multi user famely
    }


    public enum SessionArgs
    {
        en, 
        ru, 
        single, 
        multi, 
        server, 
        client
    }
    #endregion

}
