/*
 * Drives the friend list screen. On enable it registers OnScreenInit for a GameServerTCP
 * transition event and activates the view. OnScreenInit resets state and fetches friends.
 * OnResponseFriends rebuilds m_friendList inside the callback given to the screen's FadeIn, puts
 * the player first, updates the count label and refreshes the tabs. Tab clicks select a friend and
 * fill the details panel. Add and remove requests end by refetching the list, and the message
 * button opens the mail form for the selected friend. While a friend is selected, Update refreshes
 * activity labels once per FriendUtil.ActivityUpdateInterval.
 */
using UnityEngine;
using Assets.Scripts.UI.State.SkillWheel;
using Assets.Scripts.UI.Screens;
using Assets.Scripts.Network;
using AcierProtocol;
using System.Collections.Generic;
using Assets.Scripts.Network.Error;
using System.Linq;
using Assets.Scripts.UI.Network;
using static AcierProtocol.Assassin;
using System;
using FensaZa;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.SocialScreen
{
  public class FriendScreen : MonoBehaviour
  {

    #region Fields

    [SerializeField]
    private GameObject m_contentContainer;

    [SerializeField]
    private UIExtendedWrapContent m_contentWrapper;

    [SerializeField]
    private UIExtendedLabel m_friendCountLabel;

    [SerializeField]
    private GameObject m_loadingAnimation;

    [SerializeField]
    private GameObject m_noFriendsWidget;

    [SerializeField]
    private UIButton m_addFriendButton;

    [SerializeField]
    private UIButton m_writeMsgButton;

    [SerializeField]
    private UIButton m_removeFriendButton;

    [SerializeField]
    private FriendDetails m_details;

    [SerializeField]
    private FriendInput m_friendInput;

    [SerializeField]
    private Mail.SendMailController m_friendMail;

    /// <summary>
    /// Friend profiles in display order; after each fetch the player's own profile, when present,
    /// sits at index 0.
    /// </summary>
    private readonly List<FriendProfile> m_friendList = new List<FriendProfile>();

    /// <summary>
    /// Static, so the request object built in the fetch handler is shared by every FriendScreen
    /// instance.
    /// </summary>
    private static UINetworkAdaptor.DataStoreRequest m_dataStore;

    private FriendTab m_selectedTab;

    private FriendProfile m_selectedFriend;

    /// <summary>
    /// -1 means no selection; OnResponseFriends treats -1 as 0 for one view refresh, then sets it
    /// back to -1.
    /// </summary>
    private int m_selectedIndex = -1;

    private UIScreen m_screen;

    /// <summary>
    /// Counts pending requests; ConsumeRequest re-enables the buttons once the count drops to zero.
    /// </summary>
    private int m_requestInProgress;

    private string m_addedFriendHash;

    private string m_removedFriendId;

    private string m_removedFriendName;

    private FriendProfile m_player;

    private FriendErrorHandler m_errorHandlerAddFriend;

    /// <summary>
    /// Friend limit from the last fetch. It starts at 0, so the add button reports the limit as
    /// reached until the first response arrives.
    /// </summary>
    private int m_maxFriends = 0;

    /// <summary>
    /// TimeLib.Clock value after which Update next refreshes activity; starting at 0 makes the
    /// first refresh happen as soon as the clock exceeds it.
    /// </summary>
    private float m_nextTimeUpdate;

    #endregion Fields

    #region Methods

    private void Awake()
    {
      m_screen = NGUITools.FindInParents<UIScreen>(gameObject);
    }

    private void OnEnable()
    {
      // OnScreenInit is passed as the handler for a TransitionSucceeded event on the GameServerTCP
      // binding, while OnScreenActivate runs straight away.
      UIManager.Instance.Network.RequestWithFeedback<TorbevoConnectedEventArg>(TorbevoConnectedEvent.EConnectedEvents.TransitionSucceeded, _args => OnScreenInit(), new TorbevoConnectedEventArg() { m_binding = ConnectionBinding.GameServerTCP }, true);
      OnScreenActivate();
    }

    private void OnDisable()
    {
    }

    private void OnDestroy()
    {
    }

    private void Update()
    {
      if (m_selectedFriend == null)
        return;

      if (m_nextTimeUpdate < TimeLib.Clock)
      {
        UpdateActivity();
        m_nextTimeUpdate = TimeLib.Clock + FriendUtil.ActivityUpdateInterval;
      }
    }

    public void OnScreenInit()
    {
      m_player = null;
      // Maps a hash back to a username by comparing it, ignoring case, with the hex form of each
      // listed friend's ID, so a hash typed in either letter case matches.
      m_errorHandlerAddFriend = new FriendErrorHandler(_userIdHash =>
        {
          FriendProfile friend = m_friendList.FirstOrDefault(_f => string.Equals(Crypto.ToHexString(_f.ID), _userIdHash, StringComparison.OrdinalIgnoreCase));
          return friend == null ? null : friend.Username;
        });
      m_requestInProgress = 0;

      RequestFriends();

      m_friendInput.Hide();
    }

    private void OnScreenActivate()
    {
      // With nothing selected, the details panel is hidden; otherwise the remove button is shown
      // only for a usable friend.
      if (m_selectedFriend == null)
      {
        m_details.gameObject.SetActive(false);
      }
      else
      {
        m_removeFriendButton.gameObject.SetActive(m_selectedFriend.IsUsableFriend);
      }

      m_contentWrapper.Wrap();
      m_contentWrapper.SmoothScroll(m_selectedIndex);
    }

    private void OnAddFriendClick()
    {
      // The player's own entry is not counted. With 11 entries including the player and a limit of
      // 10, 10 >= 10 holds and the add is refused.
      if (m_friendList.Count - (m_player == null ? 0 : 1) >= m_maxFriends)
      {
        FriendUtil.NotificationGeneric(792410377);
      }
      else
      {
        m_details.IsPlayer = false;
        m_friendInput.Show();
      }
    }

    private void OnRemoveFriendClick()
    {
      // The popup reports its answer through OnRemoveFriendPopupClick, and only a yes sends the
      // removal.
      FriendUtil.PopUpDeleteFriend(m_selectedFriend.Username, OnRemoveFriendPopupClick);
    }

    private void OnRemoveFriendPopupClick(bool _success)
    {
      if (_success)
      {
        RequestRemoveSelectedFriend();
      }
    }

    private void OnWriteMsgClick()
    {
      m_friendMail.ReciverId = m_selectedFriend.ID;
      m_friendMail.gameObject.SetActive(true);
    }

    private void RequestFriends()
    {
      // The response handler resolves the response against a request object that repeats the same
      // Get, shows an error popup if an error comes back, and in every case goes on to rebuild the
      // list.
      AsyncCallback dataStore =
        delegate(IAsyncResult _response)
        {
          m_dataStore = new UINetworkAdaptor.DataStoreRequest(_callback => AppCache.Instance.FriendHandler.Get(_callback, asyncDataStore: true));
          AcierErrorException error = UINetworkAdaptor.ResolveResponse<GetMyFriendsResponse>(_response, m_dataStore);

          if (error != null)
          {
            FriendUtil.PopUpGeneric(error.m_error, error.m_message);
          }

          OnResponseFriends(_response);
        };

      AppCache.Instance.FriendHandler.Get(dataStore, asyncDataStore: true);
    }

    private void OnResponseFriends(IAsyncResult _response)
    {
      m_screen.FadeIn(() =>
      {
        // Builds the list from the handler's cached List and Limit, not from the response
        // argument.
        FriendListResponse response = new FriendListResponse(AppCache.Instance.FriendHandler.List, false) { m_friendLimit = AppCache.Instance.FriendHandler.Limit };

        m_player = null;
        m_maxFriends = response.m_friendLimit;

        m_friendList.Clear();

        m_details.gameObject.SetActive(false);
        m_noFriendsWidget.SetActive(false);
        m_loadingAnimation.SetActive(true);

        // Makes sure the user's own profile is in the list, adding it under key 1 when it is
        // absent.
        if (!response.m_friends.Values.Contains(AppCache.Instance.UserHandler.Profile))
        {
          response.m_friends.Add(1, AppCache.Instance.UserHandler.Profile);
        }

        foreach (int key in response.m_friends.Keys)
        {
          m_friendList.Add(response.m_friends.GetValueOrDefault(key));
        }

        SetFriendCountText(m_friendList.Count);

        // Moves the first entry flagged IsPlayer to the front; a list A, P, B becomes P, A, B.
        for (int i = 0; i < m_friendList.Count; ++i)
        {
          if (m_friendList[i].IsPlayer)
          {
            m_player = m_friendList[i];
            m_friendList.RemoveAt(i);

            break;
          }
        }

        if (m_player != null)
        {
          m_friendList.Insert(0, m_player);
        }

        m_friendCountLabel.Text = "FriendsScreen.FriendCount";
        m_friendCountLabel.UpdateStyleParameter(0, m_friendList.Count);
        m_friendCountLabel.UpdateStyleParameter(1, m_maxFriends);
        m_friendCountLabel.UpdateStyles();

        // A fresh fetch arrives with -1, so the first entry is selected for this refresh; the
        // index is reset to -1 once the view is built.
        if (m_selectedIndex == -1)
        {
          m_selectedIndex = 0;
        }

        UpdateFriendsView();

        m_noFriendsWidget.SetActive(m_friendList.Count == 0);

        m_selectedIndex = -1;

        m_loadingAnimation.SetActive(false);
      });
    }

    public void RequestAddFriend(string _friendHash)
    {
      // The hash is stored both here and in the error handler, so an ALREADY_FRIENDS reply can be
      // turned into a username.
      m_addedFriendHash = _friendHash;
      m_errorHandlerAddFriend.AddedFriendHash = _friendHash;
      UINetworkAdaptor.NetworkRequest(_callback => State.ProfileManager.ProfileManager.Instance.SendFriendRequest(m_addedFriendHash, _callback), m_errorHandlerAddFriend, OnResponseAddFriend);
    }

    private void OnResponseAddFriend(IAsyncResult _response)
    {
      // Refetches the whole list rather than inserting the new friend locally.
      RequestFriends();
    }

    private void RequestRemoveSelectedFriend()
    {
      m_removedFriendId = m_selectedFriend.ID;
      // The selection is cleared and the wrapper re-initialised with one item fewer before the
      // server has answered.
      m_selectedIndex = -1;
      m_contentWrapper.Init(m_friendList.Count - 1, m_friendList);
      UINetworkAdaptor.NetworkRequest(_callback => State.ProfileManager.ProfileManager.Instance.RemoveFriend(m_removedFriendId, _callback), null, OnResponseRemoveSelectedFriend);
    }

    private void OnResponseRemoveSelectedFriend(IAsyncResult _response)
    {
      FriendUtil.NotificationGeneric(733437255);

      RequestFriends();
    }

    private void UpdateFriendsView()
    {
      // Does nothing unless an index has been chosen, which OnResponseFriends ensures just before
      // calling this method.
      if (m_selectedIndex == -1)
      {
        return;
      }
      m_selectedFriend = m_friendList[m_selectedIndex];
      m_selectedTab = null;

      // Tabs are looked up by list index through the wrapper. Indexes without a tab are skipped,
      // and the selected tab is highlighted without animation.
      for (int i = 0; i < m_friendList.Count; ++i)
      {
        FriendTab tab = m_contentWrapper.GetItem<FriendTab>(i);
        if (tab != null)
        {
          tab.UpdateData(m_friendList[i], i, m_friendList[i].IsPlayer);
        }
        if (i == m_selectedIndex && tab != null)
        {
          tab.SetSelectedInstant(true);
          m_selectedTab = tab;
        }
      }

      UpdateActivity();
    }

    private void UpdateActivity()
    {
      foreach (FriendProfile friend in m_friendList)
      {
        // Every profile's activity value is refreshed, but only the selected tab and the details
        // panel are redrawn here; other tabs pick up the new value when OnItemUpdated next fills
        // them.
        friend.SetLastActivity();
      }

      if (m_selectedTab != null)
      {
        m_selectedTab.UpdateActivity();
      }

      m_details.UpdateActivity();
    }

    private void OnItemUpdated(Transform _transform, int _index)
    {
      // The wrapper may ask for indexes outside the list; those requests are ignored.
      if (_index < 0 || _index >= m_friendList.Count)
      {
        return;
      }

      FriendTab tab = _transform.GetComponent<FriendTab>();
      if (tab != null)
      {
        tab.UpdateData(m_friendList[_index], _index, m_friendList[_index].IsPlayer);
      }
    }

    private void OnItemCreated(Transform _transform)
    {
      if (_transform == null)
      {
        return;
      }
    }

    private void OnItemSelected()
    {
      // FriendTab.Current is set only while a tab dispatches its click; an index of -1 means that
      // tab was never filled by UpdateData.
      if (FriendTab.Current.Index == -1)
      {
        return;
      }

      // Clicking the tab that is already selected changes nothing.
      if (m_selectedIndex == FriendTab.Current.Index)
      {
        return;
      }

      // Game content
      m_selectedIndex = FriendTab.Current.Index;
      m_selectedFriend = FriendTab.Current.Friend;
      m_details.IsPlayer = FriendTab.Current.IsPlayer;
      m_details.UpdateData(m_selectedFriend, FriendTab.Current.IsPlayer);

      m_removeFriendButton.gameObject.SetActive(m_selectedFriend.IsUsableFriend);

      // Visuals
      if (m_selectedTab != null)
      {
        // The previous tab is unselected before the new one is selected, so only one tab stays
        // highlighted.
        m_selectedTab.SetSelected(false);
      }
      m_selectedTab = FriendTab.Current;
      m_selectedTab.SetSelected(true);

      m_details.gameObject.SetActive(true);
    }

    private void SetButtonsEnabled(bool _enable)
    {
      m_addFriendButton.gameObject.SetActive(_enable);
      m_writeMsgButton.gameObject.SetActive(_enable);
      m_removeFriendButton.gameObject.SetActive(_enable);
    }

    private void QueueRequest()
    {
      ++m_requestInProgress;
    }

    private void ConsumeRequest()
    {
      // The counter never goes below zero: with a count of 2 the first call leaves 1, and the next
      // call re-enables the buttons and sets it to 0.
      if (m_requestInProgress <= 1)
      {
        SetButtonsEnabled(true);
        m_requestInProgress = 0;
      }
      else
      {
        --m_requestInProgress;
      }
    }

    private void SetFriendCountText(int _count)
    {
      m_friendCountLabel.Text = "FriendsScreen.FriendCount";
      m_friendCountLabel.UpdateStyleParameter(0, _count);
      m_friendCountLabel.UpdateStyleParameter(1, m_maxFriends);
      m_friendCountLabel.UpdateStyles();
    }

    #endregion Methods
  }
}
