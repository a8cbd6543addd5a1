/*
 * Keeps a label showing the uppercase localized heading of the decryption section that
 * UIDecryptionData marks as current. Between Initialize and Clear it updates on each
 * OnCurrentTypeChanged.
 */
namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    using System.Collections.Generic;
    using Assets.Scripts.UI.Localization;
    using Assets.Scripts.UI.Interfaces;
    using UnityEngine;

    public class UIScreenHeadingHandler : MonoBehaviour, IInitialized<UIDecryptionData>
    {
        /// <summary>
        /// Each section type maps to its uppercase heading text; a type missing from this map makes
        /// the dictionary lookup in OnDataUpdated throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<EDecryptionScreenType, StringId> s_HeadingMapper = new Dictionary<EDecryptionScreenType, StringId>
        {
            { EDecryptionScreenType.Weapons, new StringId(Tid.Decryption.Weapons.Uppercase) },
            { EDecryptionScreenType.Guns, new StringId(Tid.Decryption.Guns.Uppercase) },
            { EDecryptionScreenType.Equipment, new StringId(Tid.Decryption.Equipment.Uppercase) },
            { EDecryptionScreenType.Vehicle, new StringId(Tid.Decryption.Vehicle.Uppercase) },
        };

        [SerializeField]
        private UILabel m_label;

        private UIDecryptionData m_data;

        private void Awake()
        {
            if (m_label == null)
            {
                Debug.LogError("Label not assigned");
            }

            // Puts the label on the foreground depth layer.
            m_label.depth = MeshDepth.FORE_LAYER_FMV;
        }

        /// <summary>
        /// Subscribes and renders at once, so the heading is correct before the first change. Clear
        /// must run before another Initialize, or the handler stays subscribed to the old data.
        /// </summary>
        public void Initialize(UIDecryptionData _data)
        {
            m_data = _data;
            m_data.OnCurrentTypeChanged += OnDataUpdated;
            OnDataUpdated();
        }

        public void Clear()
        {
            m_data.OnCurrentTypeChanged -= OnDataUpdated;
            m_data = null;
        }

        private void OnDataUpdated()
        {
            m_label.text = Loc.Get(s_HeadingMapper[m_data.CurrentType]);
        }
    }
}
