/*
 * Declares the decryption screen's info box, with heading and description labels and a data field.
 * Its Initialize, Clear and update methods leave them unchanged, and UIDecryptionScreenDetails
 * holds it without initializing it.
 */
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIInfoBoxHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {
        [SerializeField]
        private UIExtendedLabel m_heading;

        [SerializeField]
        private UIExtendedLabel m_description;

        private UIDecryptionData m_data;

        private void Awake()
        { }

        public void Initialize(UIDecryptionData _data)
        { }

        public void Clear() { }

        private void OnDestroy()
        { }

        private void OnDataUpdated()
        { }
    }
}
