/*
 * Lets the player pick a friend as the mail's receiver. The list comes from the user profile's
 * friend profiles and is rebuilt on enable and whenever the profile loads. Tapping a row marks it
 * selected, keeps its profile and enables the select button, whose press raises OnRecieverSelected
 * with that profile. Disabling removes the profile listener and clears the list and the selection.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Interfaces;

using FensaZa;
using AcierProtocol;


using Assets.Scripts.UI.SocialScreen;
using Assets.Scripts.Database;
using Assets.Scripts.UI.Localization;

using UnityEngine;

namespace Assets.Scripts.UI.Mail
{
    public class RecieverListController : MonoBehaviour, IInitialized
    {
        public delegate void HandleRecieverSelected(FriendProfile _reciever);

        public event HandleRecieverSelected OnRecieverSelected;

        #region public

        public bool Visible
        {
            set { m_content.SetActive(value); } 
        }

        public void Initialize()
        {
            UserProfile profile = AppCache.Instance.UserHandler.Profile;
            // A missing profile, friends object or friend profile list gives an empty list.
            UpdateList(profile == null || profile.friends == null ? null : profile.friends.friendProfiles);
        }

        public void Clear()
        {
            m_recievers = null;
            m_selected = null;
            m_profile = null;
        }
        #endregion

        #region private

        [SerializeField]
        private UIExtendedWrapContent m_wrapper;
        [SerializeField]
        private UIButton m_selectButton;
        [SerializeField]
        private Transform m_anchorTarget;
        [SerializeField]
        private GameObject m_content;
        [SerializeField]
        private GameObject m_loadingIndicator;
        [SerializeField]
        private GameObject m_helpContent;
        [SerializeField]
        private GameObject m_background;
        [SerializeField]
        private UIExtendedLabel m_helpLabel;

        private List<FriendProfile> m_recievers;
        private FriendTab m_selected;
        private FriendProfile m_profile;

        /// <summary>The id of the friend selected, or null.</summary>
        public string Id
        {
            // Null until a friend is tapped, and null again after the selected friend leaves the
            // list.
            get { return m_profile != null ? m_profile.ID : null; }
        }

        /// <summary>The friends the player can write to.</summary>
        public List<FriendProfile> Recievers
        {
            // An empty list is returned, but not stored, when nothing was loaded.
            get { return m_recievers ?? new List<FriendProfile>(); }
        }

        /// <summary>Shows the list of friends again (e.g. after a mail was sent to one).</summary>
        public void UpdateList()
        {
            UpdateList(m_recievers);
        }

        private void UpdateList(List<FriendProfile> _recievers)
        {
            // The list is copied. A selection whose id is no longer present is dropped, which lets
            // UpdateController disable the select button.
            m_recievers = _recievers == null ? new List<FriendProfile>() : new List<FriendProfile>(_recievers);
            if (m_profile != null && !m_recievers.Exists(_f => _f.ID == m_profile.ID))
            {
                m_profile = null;
                m_selected = null;
            }
            m_loadingIndicator.SetActive(false);
            m_helpContent.SetActive(m_recievers.Count == 0);
            // The help label gets the no-friends text every time, but it is only visible when the
            // list is empty.
            m_helpLabel.SetText(s_NoFriendsId);
            m_wrapper.Init(m_recievers.Count, m_recievers);
            UpdateController();
        }

        void OnEnable()
        {
            EnableListeners();
            Initialize();
        }

        void OnDisable()
        {
            DisableListeners();
            Clear();
        }

        private void EnableListeners()
        {
            // Reloads the list whenever the user's profile finishes loading; the listener is
            // removed again in OnDisable.
            AppCache.Instance.UserHandler.AddOnProfileLoadListener(Initialize);
        }

        private void DisableListeners()
        {
            AppCache.Instance.UserHandler.RemoveOnProfileLoadListener(Initialize);
        }

        void Awake()
        {
            m_wrapper.OnItemCreated += OnItemCreated;
            m_wrapper.OnUpdateItem += OnItemUpdated;
            m_selectButton.onClick.Add(new EventDelegate(OnSelectButtonClicked));
        }

        void OnItemUpdated(Transform _transform, int _index)
        {
            FriendProfile friend = m_recievers[_index];
            _transform.name = friend.ID;
            FriendTab tab = _transform.GetComponent<FriendTab>();
            tab.UpdateData(friend, _index, false);
            // Selection follows the friend's id rather than the row, so a refilled row shows as
            // selected only for the chosen friend.
            tab.SetSelectedInstant(m_profile != null && m_profile.ID == friend.ID);
        }

        void OnItemCreated(Transform _transform)
        {
            EventDelegate.Add(_transform.GetComponent<FriendTab>().onClick, OnItemSelected);
        }

        void OnItemSelected()
        {
            // Unselects the previously selected tab before taking the one in FriendTab.Current.
            if (m_selected != null)
            {
                m_selected.SetSelected(false);
            }
            m_selected = FriendTab.Current;
            m_selected.SetSelected(true);
            m_profile = m_selected.Friend;
            UpdateController();
        }

        void OnSelectButtonClicked()
        {
            // Does nothing without a selection or a listener.
            if (m_profile != null && OnRecieverSelected != null)
            {
                OnRecieverSelected(m_profile);
            }
        }

        private void UpdateController()
        {
            // Enabled exactly when a friend is selected.
            m_selectButton.isEnabled = m_profile != null;
        }

        private static readonly StringId s_NoFriendsId = new StringId(1062);
        #endregion
    }
}
