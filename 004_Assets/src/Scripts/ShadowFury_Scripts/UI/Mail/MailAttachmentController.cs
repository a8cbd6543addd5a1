using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtensions.Tweens;

using AcierProtocol;
using FensaZa;


using SharedDataLib;
using UnityEngine;

using Assets.Scripts.Database;

namespace Assets.Scripts.UI.Mail
{
    public class MailAttachmentController : MonoBehaviour
    {
        #region delegates

        public delegate void FriendRequestHandler(bool _accept, MailHeader _mail);
        public delegate void GiftRequestHandler(bool _accept, MailHeader _mail);

        public delegate void HandleLayoutFinished();

        public FriendRequestHandler OnFriendRequest;
        public GiftRequestHandler OnGiftRequest;

        public event HandleLayoutFinished OnLayoutFinished;

        #endregion

        #region public

        public void UpdateData(MailHeader _header, MailBody _body)
        {
        }

        #endregion

        #region private

        [SerializeField]
        private UIExtendedLabel m_titleLabel;
        
        [SerializeField]
        private UIExtendedLabel m_rewardValueLabel;
        
        [SerializeField]
        private UIExtendedLabel m_rewardLabel;

        [SerializeField]
        private UIExtendedLabel m_stackLabel;
        
        [SerializeField]
        private UIButton m_rejectButton;
        
        [SerializeField]
        private UIButton m_acceptButton;

        [SerializeField]
        private UISprite m_rewardSprite;
        
        [SerializeField]
        private UISprite m_playerIcon;
        
        [SerializeField]
        private UISprite m_titleBackground;

        [SerializeField]
        private UIPortraitTexture m_itemTexture;

        [SerializeField]
        private UIAlignmentBox m_vBox;

        [SerializeField]
        private GameObject m_rewardObject;

        [SerializeField]
        private GameObject m_stackLabelObject;
        
        private MailHeader m_header;
        private MailBody m_body;
        
        void Awake()
        {
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        void OnReject()
        {
        }
        void OnAccept()
        {
        }

        void OnPositionFinished()
        {
        }

        private void HandleFriendRequest(MailFriendRequest _request)
        {
        }

        private void HandleGift(MailGift _gift)
        {
        }


        private void HandleItemGift(Items _items )
        {
        }

        private void HandleResourceGift(AcierProtocol.Resources _resources)
        {
        }

        #endregion
    }
}
