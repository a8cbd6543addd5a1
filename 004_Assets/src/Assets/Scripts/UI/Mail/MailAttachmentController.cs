/*
 * Shows a mail's gift or friend request with accept and reject buttons and passes the answer back
 * through delegates. UpdateData keeps the header and body and fills the labels: a gift shows its
 * sender and reward, otherwise the friend request's user name is shown and the reward is hidden. A
 * button press goes through Answer, which checks the body for a gift again and invokes
 * OnGiftRequest or OnFriendRequest with the kept header.
 */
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

        /// <summary>
        /// Assigned by the mail body view. Answer invokes these without a null check, so both must
        /// be set before a button can be pressed.
        /// </summary>
        public FriendRequestHandler OnFriendRequest;
        public GiftRequestHandler OnGiftRequest;

        public event HandleLayoutFinished OnLayoutFinished;

        #endregion

        #region public

        /// <summary>
        /// Expects _body.attachment not to be null; a body with no gift is treated as a friend
        /// request.
        /// </summary>
        public void UpdateData(MailHeader _header, MailBody _body)
        {
            m_header = _header;
            m_body = _body;
            if (_body.attachment.gift != null)
            {
                HandleGift(_body.attachment.gift);
            }
            else
            {
                HandleFriendRequest(_body.attachment.friendRequest);
            }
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
            // Wired once in Awake, so every press for the life of the object ends up in Answer.
            m_acceptButton.SafeAddOnClickDelegate(OnAccept);
            m_rejectButton.SafeAddOnClickDelegate(OnReject);
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        void OnReject()
        {
            Answer(false);
        }
        void OnAccept()
        {
            Answer(true);
        }

        void OnPositionFinished()
        {
        }

        // note: the mail's gift or friend request is answered by the body that shows it
        private void Answer(bool _accept)
        {
            if (m_body.attachment.gift != null)
            {
                OnGiftRequest(_accept, m_header);
            }
            else
            {
                OnFriendRequest(_accept, m_header);
            }
        }

        private void HandleFriendRequest(MailFriendRequest _request)
        {
            m_titleLabel.Text = _request.userName;
            m_rewardObject.SetActive(false);
        }

        private void HandleGift(MailGift _gift)
        {
            m_titleLabel.Text = _gift.senderName;
            m_rewardObject.SetActive(true);
            // Resources take priority: a gift with a non-empty resource list never shows its
            // items. With neither, the reward labels keep their previous text.
            if (_gift.resources != null && _gift.resources.resources.Count > 0)
            {
                HandleResourceGift(_gift.resources);
            }
            else if (_gift.items != null)
            {
                HandleItemGift(_gift.items);
            }
        }


        private void HandleItemGift(Items _items )
        {
            // One item shows its guid and several leave the name empty; the value label always
            // shows the item count, so three items give "" and "3".
            m_rewardLabel.Text = _items.items.Count == 1 ? _items.items[0].guid : "";
            m_rewardValueLabel.Text = _items.items.Count.ToString();
        }

        private void HandleResourceGift(AcierProtocol.Resources _resources)
        {
            // Types and amounts are joined in the same order, so the n-th entry of each label
            // belongs together; for example, amounts 100 and 5 give "100, 5".
            m_rewardLabel.Text = string.Join(", ", _resources.resources.ConvertAll(_r => _r.type.ToString()).ToArray());
            m_rewardValueLabel.Text = string.Join(", ", _resources.resources.ConvertAll(_r => _r.amount.ToString()).ToArray());
        }

        #endregion
    }
}
