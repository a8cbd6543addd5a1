using Assets.Scripts.UI.State.MailManager;

/// <summary>
/// The client's cache of the signed-in user's data that the screens read: the profile (through the user handler), the mails
/// and the friends.
/// </summary>
public class AppCache
{
    private static AppCache s_instance;

    private AppCache()
    {
        UserHandler = new UserHandler();
        MailManager = new MailManager();
        FriendHandler = new FriendHandler();
    }

    public static AppCache Instance
    {
        // Created on first access, together with its three handlers.
        get { return s_instance ?? (s_instance = new AppCache()); }
    }

    /// <summary>
    /// Whether the user's profile has arrived.
    /// </summary>
    public static bool Loaded
    {
        // False until the user handler holds a profile. Reading it also creates the cache.
        get { return Instance.UserHandler.Profile != null; }
    }

    public UserHandler UserHandler { get; private set; }

    public MailManager MailManager { get; private set; }

    public FriendHandler FriendHandler { get; private set; }
}
