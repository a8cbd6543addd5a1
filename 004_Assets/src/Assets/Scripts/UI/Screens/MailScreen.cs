/*
 * Ties the mail screen's controllers together through the UIScreen lifecycle events. On init, the
 * send button gets its click handler. On activate, the screen listens to receiver selection, sent
 * mail and header selection, and it drops those listeners again on deactivate. Selecting a header
 * builds a MailConfiguration for the body and refreshes the current main screen's localization,
 * and sending mail flags the receiver's profile and redraws the receiver list.
 */
namespace Assets.Scripts.UI.Screens
{
    using System.Linq;
    using AcierProtocol;
    using Assets.Scripts.UI.Mail;
    using Assets.Scripts.UI.ScreenManager;
    using UnityEngine;

    public class MailScreen : MonoBehaviour
    {
        #region serialized members
        
        [SerializeField]
        private UIButton m_sendButton;
        
        [SerializeField]
        private SendMailController m_sendMailController;

        [SerializeField]
        private RecieverListController m_recievers;
        
        [SerializeField]
        private MailBodyController m_bodyController;
        
        [SerializeField]
        private MailHeadersController m_headersController;
        
        #endregion
        
        #region members
        
        /// <summary>
        /// Must be on the same object; Awake subscribes to its events and OnDestroy unsubscribes.
        /// </summary>
        private UIScreen m_screen;
        
        #endregion
        
        #region monobehaviour methods
        
        private void Awake()
        {
            m_screen = GetComponent<UIScreen>();
            m_screen.OnScreenInit += OnScreenInit;
            m_screen.OnScreenActivate += OnScreenActivate;
            m_screen.OnScreenDeActivate += OnScreenDeActivate;
        }
        
        private void OnDestroy()
        {
            m_screen.OnScreenInit -= OnScreenInit;
            m_screen.OnScreenActivate -= OnScreenActivate;
            m_screen.OnScreenDeActivate -= OnScreenDeActivate;
        }
        
        #endregion
        
        #region private methods

        /// <summary>
        /// Listeners are added on each activation and removed on deactivation, so they fire only
        /// while the screen is active. With no current header, the first one is opened, which
        /// requires the header list to be non-empty.
        /// </summary>
        private void OnScreenActivate()
        {
            ActivateListeners();
            
            if (m_headersController.CurrentHeader == null)
            {
                var item = m_headersController.MailHeaderControllers[0];
                OnMailSelected(item.MailHeader);
            }
        }
        
        private void OnScreenDeActivate()
        {
            DeactivateListeners();
        }

        private void OnScreenInit()
        {
            m_sendButton.onClick.Add(new EventDelegate(OnSendMailClicked));
        }

        private void ActivateListeners()
        {
            m_recievers.OnRecieverSelected += OnRecieverSelected;
            m_sendMailController.OnSendMail += OnMailSent;
            m_headersController.OnMailSelected += OnMailSelected;
        }
        
        private void DeactivateListeners()
        {
            m_recievers.OnRecieverSelected -= OnRecieverSelected;
            m_sendMailController.OnSendMail -= OnMailSent;
            m_headersController.OnMailSelected -= OnMailSelected;
        }

        /// <summary>
        /// Switches to the send mail screen and passes along the receiver id currently chosen in
        /// the receiver list.
        /// </summary>
        private void OnSendMailClicked()
        {
            ScreenManager.SetNextScreen(CommonScreen.Get().MainScreen.ScreenManager, "sendMailScreen");
            m_sendMailController.ReciverId = m_recievers.Id;
        }
        
        private void OnMailSelected(MailHeader _header)
        {
            var config = new MailConfiguration(_header);
            m_bodyController.Config = config;

            CommonScreen.Get().MainScreen.SetLocalization(CommonScreen.Get().MainScreen.ScreenManager.CurrentScreen);
        }

        /// <summary>
        /// Stores the chosen receiver for the send controller, then sets an empty next screen name.
        /// </summary>
        private void OnRecieverSelected(FriendProfile _reciever)
        {
            m_sendMailController.Reciever = _reciever;
            ScreenManager.SetNextScreen(CommonScreen.Get().MainScreen.ScreenManager, "");
        }

        /// <summary>
        /// Each listed profile whose ID equals the receiver id is flagged as having new mail, and
        /// the receiver list is then redrawn.
        /// </summary>
        private void OnMailSent(string _recieverId)
        {
            m_recievers.Recievers.ToList().ForEach((_profile) =>
            {
                if (_profile.ID == _recieverId)
                {
                    _profile.SentNewMail = true;
                } 
            });
            
            m_recievers.UpdateList();
        }
        
        #endregion
    }
}
