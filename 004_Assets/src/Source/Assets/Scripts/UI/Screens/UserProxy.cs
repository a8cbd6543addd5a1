using System;
using AcierProtocol;
using Assets.Scripts.UI.State.ProfileManager;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>
    /// The player's account as the account screens use it, through the ProfileManager: its name, setting it, and the
    /// Facebook login. The callbacks get an IAsyncResult whose AsyncState is the AsyncRequest.
    /// </summary>
    public static class UserProxy
    {
        /// <summary>The name of the player's profile, or null before the profile is known.</summary>
        public static string GetPlayerName()
        {
            if (ProfileManager.Instance == null || ProfileManager.Instance.UserProfile == null)
                return null;
            return ProfileManager.Instance.UserProfile.userName;
        }

        /// <summary>Asks the server to name the player's profile.</summary>
        public static void SetPlayerName(string _name, AsyncCallback _callback)
        {
            ProfileManager.Instance.ModifyPlayerProfileName(_name, null, null,
                _result => _callback(AsyncRequest.FromResult<ModifyProfileNameResponse>(_result)));
        }

        /// <summary>Asks the server whether the Facebook account of the token has a profile.</summary>
        public static void StartFacebookLogin(string _token, AsyncCallback _callback)
        {
            ProfileManager.Instance.QueryFbStatus(_token,
                _result => _callback(AsyncRequest.FromResult<FBStatusResponse>(_result, _response => _response.status)));
        }
    }
}
