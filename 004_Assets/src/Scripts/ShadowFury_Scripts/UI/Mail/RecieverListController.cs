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
            set { } 
        }

        public void Initialize()
        {
        }

        public void Clear()
        {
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
            get { return m_profile != null ? m_profile.ID : null; }
        }

        /// <summary>The friends the player can write to.</summary>
        public List<FriendProfile> Recievers
        {
            get { return m_recievers ?? new List<FriendProfile>(); }
        }

        /// <summary>Shows the list of friends again (e.g. after a mail was sent to one).</summary>
        public void UpdateList()
        {
            UpdateList(m_recievers);
        }

        private void UpdateList(List<FriendProfile> _recievers)
        {

        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        private void EnableListeners()
        {
        }

        private void DisableListeners()
        {
        }

        void Awake()
        {
        }

        void OnItemUpdated(Transform _transform, int _index)
        {
        }

        void OnItemCreated(Transform _transform)
        {
        }

        void OnItemSelected()
        {
        }

        void OnSelectButtonClicked()
        {
        }

        private void UpdateController()
        {
        }

        private static readonly StringId s_NoFriendsId = new StringId(1062);
        #endregion
    }
}
