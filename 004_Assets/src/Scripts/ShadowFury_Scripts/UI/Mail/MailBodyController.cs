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
        public MailConfiguration Config { get; set; }

        #region mono

        void Awake()
        {
        }

        void OnEnable()
        {
        }


        private void OnGiftRequest(bool _accept , MailHeader _mail)
        {
        }

        void OnFriendRequest(bool _accept, MailHeader _mail)
        {
        }

        void OnDisable()
        {
        }

        void OnDestroy()
        {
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
        }

        private static readonly StringId s_NoMailLoaded = new StringId(1025);
        private static readonly StringId s_NoMailSelected = new StringId(223);
        #endregion

        #region private

        private void OnBodyLoaded(MailBody _body)
        {
        }

        private void UpdateContent()
        {
        }

        private void UpdateHeader()
        {
        }

        private void UpdateAttachment()
        {
        }

        private void UpdateBody()
        {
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
        }

        #endregion

    }
}
