/*
 * Popup widget that shows an item as a portrait texture, with an item count in its own container
 * widget and label. It is configured from the item popup's PopupItemConfiguration, which the
 * ItemPopupCnt alias names.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Screens.Popup;
using UnityEngine;
using ItemPopupCnt = Assets.Scripts.UI.Screens.Popup.ItemPopup.ItemPopupContent;

namespace Assets.Scripts.UI.ScreenManager.Popup.Widgets
{
    public class UIPopupItemImageWidget : MonoBehaviour
    {
        [SerializeField]
        private UIPortraitTexture m_itemTexture;

        [SerializeField]
        private UIWidget m_itemCountContainer;

        [SerializeField]
        private UIExtendedLabel m_itemCountLabel;

        public void Configure(ItemPopupCnt.PopupItemConfiguration _config)
        {
        }
    }
}
