/*
 * Shows one news entry in a feed item: the header, the message and an icon sprite named after the
 * icon type, and it keeps the entry's link. When the entry has no header, its creation time is
 * shown instead.
 */
namespace Assets.Scripts.UI.Screens.NewsFeedScreen
{
    using AcierProtocol;
    using Assets.Scripts.UI.NGUIExtensions;
    using Assets.Scripts.UI.NGUIExtensions.Tweens;
    using Screens.NewsFeedScreen.Data;
    using UnityEngine;

    public class UINewsFeedItemDetails : MonoBehaviour
    {
        #region editor members
        
        [SerializeField]
        private UIExtendedLabel m_headerLabel;

        [SerializeField]
        private UIExtendedLabel m_feedText;

        [SerializeField]
        private UISprite m_feedIcon;

        [SerializeField]
        private UIResizeBox m_resizeBox;

        [SerializeField]
        private BBTweenPosition m_positionTween;

        #endregion

        #region data members
        
        private string m_feedUrl;

        #endregion

        #region monobehavior methods
        
        private void Awake()
        {
        }
        
        #endregion
        
        #region public methods
        
        public void UpdateData(NewsFeedDataBase _newsFeedEntry)
        {
            // CreatedAt is read as Unix time in milliseconds and formatted in UTC as
            // year-month-day hours:minutes.
            m_headerLabel.Text = _newsFeedEntry.Header ?? System.DateTimeOffset.FromUnixTimeMilliseconds(_newsFeedEntry.CreatedAt).UtcDateTime.ToString("yyyy-MM-dd HH:mm");
            m_feedText.Text = _newsFeedEntry.Message;
            // The atlas needs a sprite named exactly like each enum value, such as News or Shop.
            m_feedIcon.spriteName = _newsFeedEntry.IconType.ToString();
            m_feedUrl = _newsFeedEntry.GoToUrl;
        }

        public void OnTapText()
        {
        }

        public void OnTap()
        {
        }
        
        /// <summary>
        /// Anchors both sides of the resize box to the target, or clears both when the target is
        /// null.
        /// </summary>
        public void UpdateAnchors(UIRect _anchorTarget)
        {
            if (_anchorTarget != null)
            {
                this.m_resizeBox.m_leftSide = _anchorTarget;
                this.m_resizeBox.m_rightSide = _anchorTarget;
            }
            else
            {
                this.m_resizeBox.m_leftSide = null;
                this.m_resizeBox.m_rightSide = null;
            }
        }
        
        #endregion
    }
}
