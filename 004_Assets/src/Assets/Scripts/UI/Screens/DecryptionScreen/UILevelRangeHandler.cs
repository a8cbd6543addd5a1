/*
 * Declares the level range part of the decryption screen: a section toggle, a range label, a
 * progress bar, a reference alpha tween, three minimum-level fields and an animating flag. Its
 * Initialize, Clear, per-frame Update and Selected setter leave all of these unchanged.
 */
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.Utils;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UILevelRangeHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {

        [SerializeField]
        private UISectionToggle m_sectionToggle;

        [SerializeField]
        private UIExtendedLabel m_rangeLabel;

        [SerializeField]
        private UIProgressBar m_progressBar;

        [SerializeField]
        private TweenAlpha m_refTween;

        private UIDecryptionData m_data;

        /// <summary>
        /// These level values and the flag keep their defaults of 0 and false, since no shown
        /// method writes them.
        /// </summary>
        private int oldMinLevel;

        private int currentMinlevel;

        private int newMinLevel;

        private bool animating;

        private void Awake()
        { }

        public void Initialize(UIDecryptionData _data)
        { }

        public void Clear() { }

        private void OnDataUpdated()
        {
           
        }

        private void LogUpdateTime()
        { }

        private void Update()
        {
           
        }


        public bool Selected
        {
            set { }
        }

        private static readonly StringId s_LevelRangeId;
    }
    
}
