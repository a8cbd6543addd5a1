/*
 * Popup widget for a currency. It holds inspector references to an icon sprite, a label, a parent
 * widget and a centring alignment box, plus a resource field of the type Configure receives; Show
 * and Hide are its visibility calls.
 */
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager.Popup.Widgets
{
    public class UIPopupCurrencyWidget : MonoBehaviour
    {
        [SerializeField]
        private UISprite m_currencyIcon;

        [SerializeField]
        private UIExtendedLabel m_currencyLabel;

        [SerializeField]
        private UIWidget m_parentWidget;

        [SerializeField]
        private UIAlignmentBox m_centerBox;

        private AcierProtocol.Resource m_resource;

        public void Configure(AcierProtocol.Resource _resource)
        {
        }

        public void Show()
        {
        }

        public void Hide()
        {
        }

        void Awake()
        {
        }
    }
}
