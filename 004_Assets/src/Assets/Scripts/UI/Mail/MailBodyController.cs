/*
 * Shows one mail's header, body text and attachment, fetching the body through the mail manager.
 * UpdateMail is called by the Config setter and after every delete or answer. It stores the
 * header, forgets the old body and requests the new one, and the reply only counts if it is for
 * the header still shown. UpdateContent then either fills the header, body and attachment views or
 * shows a help text saying that no mail is selected or that its body is not loaded. Answers to
 * gifts and friend requests come from the attachment view through delegates set in Awake.
 */
using System;
using FensaZa;

using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Screens.Popup;

using AcierProtocol;
using Assets.Scripts.UI.NGUIExtensions.Tweens;


using SharedBaseLib;

using UnityEngine;

namespace Assets.Scripts.UI.Mail
{
    public class MailBodyController : MonoBehaviour
    {
        /// <summary>The mail shown.</summary>
        public MailConfiguration Config
        {
            get { return m_config; }
            set
            {
                m_config = value;
                // A null configuration clears the view.
                UpdateMail(value == null ? null : value.Header);
            }
        }

        private MailConfiguration m_config;

        #region mono

        void Awake()
        {
            // Must happen before any button press in the attachment view, which calls these
            // delegates without a check.
            m_attachmentController.OnGiftRequest = OnGiftRequest;
            m_attachmentController.OnFriendRequest = OnFriendRequest;
            m_deleteButton.SafeAddOnClickDelegate(OnDelete);
        }

        void OnEnable()
        {
            // Redraws from the stored header and body each time the view is shown again.
            UpdateContent();
        }


        private void OnGiftRequest(bool _accept , MailHeader _mail)
        {
            // Once the manager handles the answer, the view is emptied with UpdateMail(null); the
            // headers passed back are not used here.
            AppCache.Instance.MailManager.ProcessMailGift(_mail, _accept, _headers => UpdateMail(null));
        }

        void OnFriendRequest(bool _accept, MailHeader _mail)
        {
            AppCache.Instance.MailManager.ProcessMailFriendRequest(_mail, _accept, _headers => UpdateMail(null));
        }

        void OnDisable()
        {
        }

        void OnDestroy()
        {
            // Matches the delegate added in Awake.
            m_deleteButton.SafeRemoveOnClickDelegate(OnDelete);
        }
        #endregion

        #region UI-Callbacks

        private void OnReply()
        {
        }

        private void OnMailSent(string _recieverid)
        {
        }

        private void OnDelete()
        {
            // With no mail shown there is nothing to delete.
            if (m_mailHeader != null)
            {
                AppCache.Instance.MailManager.DeleteMail(m_mailHeader, _headers => UpdateMail(null));
            }
        }

        private static readonly StringId s_NoMailLoaded = new StringId(1025);
        private static readonly StringId s_NoMailSelected = new StringId(223);
        #endregion

        #region private

        private void OnBodyLoaded(MailBody _body)
        {
            m_mailBody = _body;
            // A null body means the download failed, and UpdateContent then keeps the "not loaded"
            // help text.
            m_downloadFailed = _body == null;
            m_loadingIndicator.SetActive(false);
            UpdateContent();
        }

        private void UpdateContent()
        {
            // note: without a mail, or without its body, the help text says so
            bool shown = m_mailHeader != null && m_mailBody != null;
            m_content.SetActive(shown);
            m_helpLabel.gameObject.SetActive(!shown);
            if (!shown)
            {
                // Id 223 is used when no header is set. Id 1025 is used when a header is set but
                // its body is missing, which includes the time while it loads.
                m_helpLabel.SetText(m_mailHeader == null ? s_NoMailSelected : s_NoMailLoaded);
                return;
            }
            UpdateHeader();
            UpdateBody();
            UpdateAttachment();
        }

        private void UpdateHeader()
        {
            // creationDate is Unix time in milliseconds, read as UTC; for example 86400000 gives
            // "1970-01-02" and "00:00".
            DateTime created = DateTimeOffset.FromUnixTimeMilliseconds(m_mailHeader.creationDate).UtcDateTime;
            m_senderLabel.Text = m_mailHeader.senderName;
            m_subjectLabel.Text = m_mailHeader.subject;
            m_dateLabel.Text = created.ToString("yyyy-MM-dd");
            m_timeLabel.Text = created.ToString("HH:mm");
        }

        private void UpdateAttachment()
        {
            // Hidden for a body without an attachment, or with one holding neither a gift nor a
            // friend request, so the attachment view's UpdateData always gets an attachment.
            bool attached = m_mailBody.attachment != null && (m_mailBody.attachment.gift != null || m_mailBody.attachment.friendRequest != null);
            m_attachmentController.gameObject.SetActive(attached);
            if (attached)
            {
                m_attachmentController.UpdateData(m_mailHeader, m_mailBody);
            }
        }

        private void UpdateBody()
        {
            m_bodyLabel.Text = m_mailBody.body;
        }

        private void UpdateLayout()
        {
        }

        void OnLayoutFinished()
        {
        }

        [SerializeField]
        private GameObject m_loadingIndicator;
        [SerializeField]
        private GameObject m_content;
        [SerializeField]
        private GameObject m_buttonBar;
        [SerializeField]
        private GameObject m_background;
        [SerializeField]
        private UIExtendedLabel m_titleLabel;
        [SerializeField]
        private UIExtendedLabel m_senderLabel;
        [SerializeField]
        private UIExtendedLabel m_subjectLabel;
        [SerializeField]
        private UIExtendedLabel m_dateLabel;
        [SerializeField]
        private UIExtendedLabel m_timeLabel;
        [SerializeField]
        private UIExtendedLabel m_bodyLabel;
        [SerializeField]
        private UIExtendedLabel m_helpLabel;
        [SerializeField]
        private UIButton m_replyButton;
        [SerializeField]
        private UIButton m_deleteButton;
        [SerializeField]
        private UIScrollView m_scrollView;
        [SerializeField]
        private UIAlignmentBox m_vBox;
        [SerializeField]
        private SendMailController m_sendMail;
        [SerializeField]
        private MailAttachmentController m_attachmentController;
        private MailBody m_mailBody;
        private MailHeader m_mailHeader;
        private bool m_downloadFailed;
        private bool m_pendingClose;
        #endregion
        #region public

        public bool Visible
        {
            set { } 
        }

        public void UpdateMail(MailHeader _header)
        {
            m_mailHeader = _header;
            m_mailBody = null;
            m_downloadFailed = false;
            if (_header != null)
            {
                m_loadingIndicator.SetActive(true);
                // ReferenceEquals drops a late reply that arrives after another mail, or none, was
                // chosen, so a slow download cannot overwrite the mail shown.
                AppCache.Instance.MailManager.GetMailBody(_header, _body => { if (ReferenceEquals(_header, m_mailHeader)) OnBodyLoaded(_body); });
            }
            UpdateContent();
        }

        #endregion

    }
}
