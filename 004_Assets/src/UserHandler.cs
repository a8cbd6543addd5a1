using System.Collections.Generic;
using Assets.Scripts.UI.State.ProfileManager;

/// <summary>
/// The user's profile as the profile manager keeps it, and the listeners told when it is (re)loaded.
/// </summary>
public class UserHandler
{
    public AcierProtocol.UserProfile Profile
    {
        // Null while ProfileManager has no instance, so callers get no profile rather than an
        // exception.
        get { return Manager == null ? null : Manager.UserProfile; }
    }

    private string m_activeAssassinId;

    /// <summary>
    /// The assassin the hub screens show: the one chosen last, else the profile's first.
    /// </summary>
    public AcierProtocol.Assassin ActiveAssassin
    {
        get
        {
            AcierProtocol.UserProfile profile = Profile;
            if (profile == null || profile.assassins == null || profile.assassins.assassins.Count == 0)
                return null;

            // An id that matches no assassin, or none chosen yet, falls back to the first
            // assassin.
            AcierProtocol.Assassin assassin = profile.assassins.assassins.Find(_a => _a.id == m_activeAssassinId);
            return assassin ?? profile.assassins.assassins[0];
        }
        // Only the id is kept, so after a reload the getter finds that assassin in the new
        // profile.
        set { m_activeAssassinId = value == null ? null : value.id; }
    }

    private static ProfileManager Manager
    {
        get { return ProfileManager.Instance; }
    }

    public void AddOnProfileLoadListener(EventDelegate.Callback _listener)
    {
        // Needs ProfileManager.Instance to exist, unlike the removal below.
        if (Manager.onProfileUpdate == null)
            Manager.onProfileUpdate = new List<EventDelegate>();
        EventDelegate.Add(Manager.onProfileUpdate, _listener);
    }

    public void RemoveOnProfileLoadListener(EventDelegate.Callback _listener)
    {
        if (Manager != null && Manager.onProfileUpdate != null)
            EventDelegate.Remove(Manager.onProfileUpdate, _listener);
    }
}
