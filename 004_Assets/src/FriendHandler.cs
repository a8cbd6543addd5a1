using System;
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Database;
using Assets.Scripts.UI.State.ProfileManager;

/// <summary>
/// The user's friends as the profile manager keeps them, and how many the user may have.
/// </summary>
public class FriendHandler
{
    /// <summary>
    /// Asks the server for the user's friends, which the profile then holds; the answer goes to the callback (the
    /// data store is always asked, asynchronously).
    /// </summary>
    public void Get(AsyncCallback _callback, bool asyncDataStore)
    {
        ProfileManager.Instance.GetMyFriends(_callback);
    }

    /// <summary>The user's friends, as of the last profile or friend list from the server.</summary>
    public List<FriendProfile> List
    {
        get
        {
            UserProfile profile = ProfileManager.Instance.UserProfile;
            // Never null. With no profile or no friend list yet, a fresh empty list is returned
            // each time, so adding to it changes nothing kept. Otherwise the profile's own list is
            // returned.
            return profile == null || profile.friends == null ? new List<FriendProfile>() : profile.friends.friendProfiles;
        }
    }

    /// <summary>The most friends a user may have (the statics' maxFriends).</summary>
    public int Limit
    {
        // 0 while the globals are not loaded.
        get { return GuiDatabaseManager.TemplateManager.Globals == null ? 0 : GuiDatabaseManager.TemplateManager.Globals.maxFriends; }
    }
}
