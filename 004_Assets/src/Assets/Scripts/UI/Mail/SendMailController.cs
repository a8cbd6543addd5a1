/*
 * Declares SendMailConfiguration and SendMailController. SendMailConfiguration takes a receiver's
 * id and name, a subject, a body and a HandleMailSent callback through write-only properties.
 * SendMailController is the form with subject and body inputs, send and cancel buttons and a title
 * label. The controller exposes the receiver as an id and as a friend profile, both plain
 * auto-properties, and declares OnSendMail, typed by HandleMailSent.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Localization;

using FensaZa;


using System;
using UnityEngine;

namespace Assets.Scripts.UI.Mail
{
    public sealed class SendMailConfiguration
    {
        #region public

        public string RecieverId
        {
            set { } 
        }
        public string RecieverName
        {
            set { } 
        }
        public string Subject
        {
            set { } 
        }
        public string Body
        {
            set { } 
        }
        public HandleMailSent OnMailSent
        {
            set { } 
        }
        #endregion

        #region private

        private string m_recieverId;
        private string m_recieverName;
        private string m_subject;
        private string m_body;
        #endregion

        #region events
        /// <summary>
        /// Takes the receiver's id; it has the same shape as MailBodyController.OnMailSent and is
        /// the type of OnSendMail.
        /// </summary>
        public delegate void HandleMailSent(string _recieverId);

        private HandleMailSent m_onMailSent;
        #endregion
    }

    public class SendMailController : MonoBehaviour
    {
        #region private

        private const int MIN_SUBJECT_LENGTH = 1;
        private const int MIN_BODY_LENGTH = 1;
        private const float RESERVED_BODY_SPACE = 0.3f;

        [SerializeField]
        private UIButton m_sendButton;
        [SerializeField]
        private UIButton m_cancelButton;
        [SerializeField]
        private UIInput m_subject;
        [SerializeField]
        private UIInput m_body;
        [SerializeField]
        private UIExtendedLabel m_title;

        private SendMailConfiguration m_config;

        void Awake()
        {
        }

        void Clear()
        {
        }

        void OnDisable()
        {
        }

        void OnEnable()
        {
        }

        private void EnableListeners()
        {
        }

        private void DisableListeners()
        {
        }

        private void OnSubjectChange()
        {
        }

        private void OnBodyChange()
        {
        }

        private void OnCancel()
        {
        }

        private void OnSend()
        {
        }

        private void OnMailSent(IAsyncResult _asyncResult)
        {
        }

        private void UpdateScreen()
        {
        }

        private void InitScreen()
        {
        }
        #endregion

        #region public methods
        /// <summary>Raised with the receiver's id once a mail was sent.</summary>
        public event SendMailConfiguration.HandleMailSent OnSendMail;

        /// <summary>The id of the friend the mail goes to.</summary>
        public string ReciverId { get; set; }

        /// <summary>The friend the mail goes to.</summary>
        public AcierProtocol.FriendProfile Reciever { get; set; }

        public void Show(SendMailConfiguration _config)
        {
        }
        #endregion

        private bool Visible
        {
            set { } 
        }
    }
}
