using System.Collections.Generic;
using Assets.Scripts.UI.State.ProfileManager;

/// <summary>
/// The user's profile as the profile manager keeps it, and the listeners told when it is (re)loaded.
/// </summary>
public class UserHandler
{
    public AcierProtocol.UserProfile Profile
    {
        get { return Manager == null ? null : Manager.UserProfile; }
    }

    private static ProfileManager Manager
    {
        get { return ProfileManager.Instance; }
    }

    public void AddOnProfileLoadListener(EventDelegate.Callback _listener)
    {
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
