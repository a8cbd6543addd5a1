/*
 * Shows the mail headers in a wrap-content list and reports which one the player taps. Enabling
 * requests the headers from the mail manager and subscribes to header removals. Both paths end in
 * OnHeadersLoaded, which copies the list and hands its count to the wrapper. Disabling
 * unsubscribes and clears the state. The wrapper calls OnItemCreated once per row object to hook
 * up its click, and OnUpdateItem each time a row is filled for an index.
 */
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
            // Includes inactive rows and builds a new list on each read.
            get { return new List<MailHeaderController>(GetComponentsInChildren<MailHeaderController>(true)); }
        }

        public void Initialize()
        {
            AppCache.Instance.MailManager.Init();
            m_loadingIndicator.SetActive(true);
            AppCache.Instance.MailManager.GetMailHeaders(OnHeadersLoaded);
        }
        public void Clear()
        {
            m_headers = null;
            m_current = null;
            m_currentHeader = null;
            // -1 matches no index, so no row is shown as selected.
            m_selectedIndex = -1;
        }

        public void UpdateData()
        {
            Initialize();
        }
        private void OnUpdateItem(Transform _transform, int _index)
        {
            MailHeader header = m_headers[_index];
            _transform.name = header.headerId;
            // Rows are named after header ids, and a row counts as selected when its index equals
            // the stored one.
            _transform.GetComponent<MailHeaderController>().UpdateData(_index == m_selectedIndex, header);
        }

        private void OnItemCreated(Transform _transform)
        {
            MailHeaderController controller = _transform.GetComponent<MailHeaderController>();
            if (controller.onClick == null)
            {
                controller.onClick = new List<EventDelegate>();
            }
            // Added once per created row; OnUpdateItem refills the row without adding the delegate
            // again.
            EventDelegate.Add(controller.onClick, OnMailTapped);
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
            m_wrapper.OnItemCreated += OnItemCreated;
            m_wrapper.OnUpdateItem += OnUpdateItem;
        }

        void OnEnable()
        {
            AppCache.Instance.MailManager.OnHeaderRemoved += OnHeadersLoaded;
            Initialize();
        }

        void OnDisable()
        {
            AppCache.Instance.MailManager.OnHeaderRemoved -= OnHeadersLoaded;
            Clear();
        }

        private void OnHeadersLoaded(List<MailHeader> _headers)
        {
            m_loadingIndicator.SetActive(false);
            // Copied so that later changes to the manager's list do not alter this one; null
            // becomes an empty list, which shows the help text.
            m_headers = _headers == null ? new List<MailHeader>() : new List<MailHeader>(_headers);
            UpdateList();
        }

        private void OnMailTapped()
        {
            m_current = MailHeaderController.Current;
            m_currentHeader = m_current.MailHeader;
            // Matched by id, not by reference; the result is -1 if the tapped header is no longer
            // in the list.
            m_selectedIndex = m_headers.FindIndex(_h => _h.headerId == m_currentHeader.headerId);
            if (OnMailSelected != null)
            {
                OnMailSelected(m_currentHeader);
            }
        }

        private void UpdateList()
        {
            m_helpText.SetActive(m_headers.Count == 0);
            m_wrapper.Init(m_headers.Count, m_headers);
        }
        #endregion
    }
}
