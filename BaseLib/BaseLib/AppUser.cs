namespace BaseLib
{
    /// <summary>
    /// The user logged in to the application (AppManager.CurrentUser).
    /// </summary>
    public interface AppUser
    {
        int Id { get; }

        bool IsSuperUserOnShip { get; }
    }
}
