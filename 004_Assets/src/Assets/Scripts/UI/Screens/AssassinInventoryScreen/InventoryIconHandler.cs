/*
 * Draws an item's icon in the list. Init stores the item, loads its category portrait, and shows
 * or fades out a new-item marker according to the local user's notification state. Compare sets
 * the compare arrows from the item values, and clicks run onClick.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class InventoryIconHandler : MonoBehaviour
    {
        [SerializeField]
        UIPortraitTexture m_iconTexture;

        [SerializeField]
        UISprite m_newSprite;

        [SerializeField]
        CompareItemHandler m_compareHandler;

        private AcierProtocol.Item m_item;

        public List<EventDelegate> onClick;

        public void Init(AcierProtocol.Item _item)
        {
            m_item = _item;
            m_iconTexture.SetUribyItemCategoryID(m_item.category);
            CheckNotifications();
        }

        void OnDestroy()
        {
        }

        private void CheckNotifications()
        {
            if (Social.LocalUser.IsNotification(m_item))
                ShowExclamationmark();
            else
                HideExclamationmark();
        }

        private void ShowExclamationmark()
        {
            NGUITools.SetActive(m_newSprite.gameObject, true);
            // Fades the marker to full alpha over 2 seconds.
            TweenAlpha.Begin(m_newSprite.gameObject, 2.0f, 1);
        }

        private void HideExclamationmark()
        {
            TweenAlpha tween = TweenAlpha.Begin(m_newSprite.gameObject, 0.3f, 0.0f);
            // Fades out over 0.3 seconds, then deactivates the marker once the tween finishes.
            EventDelegate.Set(tween.onFinished, () => NGUITools.SetActive(m_newSprite.gameObject, false));
        }

        /// <summary>
        /// Null leaves the state unchanged. A higher value in the other item marks this one Worse,
        /// and an equal or lower value marks it Better: 50 against 40 gives Worse, 40 against 40
        /// gives Better.
        /// </summary>
        public void Compare(AcierProtocol.Item _item)
        {
            if (_item != null)
            {
                if (_item.GetValue() > m_item.GetValue())
                {
                    m_compareHandler.State = CompareItemHandler.EState.Worse;
                }
                else
                {
                    m_compareHandler.State = CompareItemHandler.EState.Better;
                }
            }
        }

        void Awake()
        {

        }

        void OnClick()
        {
            foreach (var ed in onClick)
            {
                ed.Execute();
            }
        }
    }
}
