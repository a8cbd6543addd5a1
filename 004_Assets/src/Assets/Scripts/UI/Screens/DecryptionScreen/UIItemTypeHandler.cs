/*
 * Declares the item-type part of the decryption screen: a section toggle, an icon, a label and a
 * data field. Initialize, Clear and the Selected setter leave its widgets as they are.
 */
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;
using Database;

using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIItemTypeHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {
        /// <summary>
        /// Sprite name of the default icon.
        /// </summary>
        private const string s_defaultIcon = "aUI_icon_random";

        [SerializeField]
        private UISectionToggle m_sectionToggle;

        [SerializeField]
        private UISprite m_icon;

        [SerializeField]
        private UIExtendedLabel m_label;

        private UIDecryptionData m_data;

        private void Awake()
        { }

        public void Initialize(UIDecryptionData _data)
        { }

        public void Clear() { }

        private void OnDataUpdated()
        { }

        public bool Selected
        {
            set { }
        }

        private static readonly StringId s_DefaultStringId;
    }
}
