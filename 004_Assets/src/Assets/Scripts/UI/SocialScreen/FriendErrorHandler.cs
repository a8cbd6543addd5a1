/*
 * Handles network errors raised while adding a friend. Only the ALREADY_FRIENDS code is acted on;
 * any other code does nothing. For that code, the hash of the friend being added, set beforehand
 * through AddedFriendHash, is turned into a username by the delegate passed to the constructor. A
 * null or empty name produces a generic notification. Otherwise the optional callback runs first,
 * and then a notification is shown that carries the username.
 */
using Assets.Scripts.Network.Error;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Network;

namespace Assets.Scripts.UI.SocialScreen
{
  public class FriendErrorHandler : IUIErrorHandler
  {
    #region Fields

    private readonly ConvertAlreadyFriendHashToUsername m_convertAlreadyFriendHash;

    private readonly EventDelegate.Callback m_callback;

    /// <summary>
    /// Must be set before Handle runs; FriendScreen sets it on each add request.
    /// </summary>
    private string m_addedFriendHash;

    #endregion Fields

    #region Constructors

    public FriendErrorHandler(ConvertAlreadyFriendHashToUsername _convertAlreadyFriendHash, EventDelegate.Callback _callback = null)
    {
      m_convertAlreadyFriendHash = _convertAlreadyFriendHash;
      m_callback = _callback;
    }

    #endregion Constructors

    #region Delegates

    /// <summary>
    /// Expected to return the username for a user ID hash, or null or empty when no listed friend
    /// matches.
    /// </summary>
    public delegate string ConvertAlreadyFriendHashToUsername(string _userIdHash);

    #endregion Delegates

    #region Properties

    public string AddedFriendHash
    {
      set
      {
        m_addedFriendHash = value;
      }
    }

    #endregion Properties

    #region Methods

    public void Handle(AcierErrorException _error, UINetworkAdaptor.DataStoreRequest _request)
    {
      switch ((ErrorCodeFriends)_error.m_code)
      {
        case ErrorCodeFriends.ALREADY_FRIENDS:
          string username = m_convertAlreadyFriendHash(m_addedFriendHash);
          if (username == null
              || username == string.Empty)
          {
            FriendUtil.NotificationGeneric(128061, new StringParameterList().Add(13870027));
          }
          else
          {
            if (m_callback != null)
            {
              m_callback();
            }
            FriendUtil.NotificationGeneric(302616852, new StringParameterList().Add(username));
          }
          break;
      }
    }

    #endregion Methods

  }
}
