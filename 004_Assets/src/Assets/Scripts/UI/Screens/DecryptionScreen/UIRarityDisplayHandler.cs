/*
 * Declares the rarity part of the decryption screen: rarity sprites, a label, a section toggle, a
 * progress bar, a reference tween, old and new quality descriptions and an animating flag.
 * Initialize, Clear, Update and the Selected setter change none of them, so the shown rarity stays
 * as set up in the scene.
 */
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.Utils;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIRarityDisplayHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {
        [SerializeField]
        private UISprite[] m_sprites;

        [SerializeField]
        private UIExtendedLabel m_label;

        [SerializeField]
        private UISectionToggle m_sectionToggle;

        [SerializeField]
        private UIProgressBar m_progressBar;

        [SerializeField]
        private TweenAlpha m_refTween;

        private UIDecryptionData m_data;

        private Assets.Scripts.UI.Utils.ItemQualityDescription oldQuality;

        private Assets.Scripts.UI.Utils.ItemQualityDescription newQuality;

        private bool animating;

        private void Awake()
        { }

        public void Initialize(UIDecryptionData _data)
        { }

        public void Clear() { }

        private void OnDestroy()
        { }

        private void OnDataUpdated()
        { }

        private void Update()
        { }

        public bool Selected
        {
            set { }
        }

        /// <summary>
        /// Quality-to-string map, declared without an initializer, so it stays null.
        /// </summary>
        private static readonly Dictionary<AcierProtocol.Item.EItemQuality, StringId> s_qualityMapper;
    }
}
