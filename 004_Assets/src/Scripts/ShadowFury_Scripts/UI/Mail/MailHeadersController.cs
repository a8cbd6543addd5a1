using System.Collections.Generic;

using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Localization;
using FensaZa;
using AcierProtocol;



using Assets.Scripts.Database;

using UnityEngine;

namespace Assets.Scripts.UI.Mail
{
    public class MailHeadersController : MonoBehaviour, IInitialized
    {
        public delegate void HandleMailSelected(MailHeader _header);

        public event HandleMailSelected OnMailSelected;

        #region public

        /// <summary>The header of the mail selected, or null.</summary>
        public MailHeader CurrentHeader
        {
            get { return m_currentHeader; }
        }

        /// <summary>The controllers of the headers in the list.</summary>
        public List<MailHeaderController> MailHeaderControllers
        {
            get { return new List<MailHeaderController>(GetComponentsInChildren<MailHeaderController>(true)); }
        }

        public void Initialize()
        {
        }
        public void Clear()
        {
        }

        public void UpdateData()
        {
        }
        private void OnUpdateItem(Transform _transform, int _index)
        {
        }

        private void OnItemCreated(Transform _transform)
        {
        }
        #endregion

        #region private

        [SerializeField]
        private GameObject m_helpText;
        [SerializeField]
        private UIExtendedWrapContent m_wrapper;
        [SerializeField]
        private Transform m_anchorTarget;
        [SerializeField]
        private GameObject m_loadingIndicator;

        private List<MailHeader> m_headers;
        private MailHeaderController m_current;
        private MailHeader m_currentHeader;
        private int m_selectedIndex;

        void Awake()
        {
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        private void OnHeadersLoaded(List<MailHeader> _headers)
        {
        }

        private void OnMailTapped()
        {
        }

        private void UpdateList()
        {
        }
        #endregion
    }
}
