/*
 * Settings for tweening a UI element together with screens. Serialized fields choose the
 * transition kind, a place in a sequence, the screen phase that triggers the tween, the tweener,
 * the watched screens or any screen, and the starting side. onPlay and onFinish hold listener
 * lists, and m_playing tracks a running tween.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UITweenedScreenComponent : MonoBehaviour
    {
        public enum ETransitionMode
        {
            none,
            position,
            alpha,
            scale,
            special
        }

        public enum EStartingSide
        {
            Left,
            Right
        }

        /// <summary>
        /// The phases match UIScreen's Enter, Exit, Activate and DeActivate steps, and the private
        /// handlers below carry the same names.
        /// </summary>
        public enum ETriggerPhase
        {
            None,
            OnScreenEnter,
            OnScreenExit,
            OnScreenActivate,
            OnScreenDeActivate
        }

        public List<EventDelegate> onPlay, onFinish;

        [SerializeField]
        private ETransitionMode m_TransitionMode;

        [SerializeField]
        private int m_PlaceInLine;

        [SerializeField]
        private ETriggerPhase m_phase;

        [SerializeField]
        private UITweener m_tweener;

        /// <summary>
        /// A single screen reference next to the serialized array; the inspector does not set it.
        /// </summary>
        private UIScreen m_screen;

        [SerializeField]
        private UIScreen[] m_screens;

        [SerializeField]
        private bool m_anyScreen;

        [SerializeField]
        private EStartingSide m_startingSide;

        private bool m_playing;

        public int PlaceinLine
        {
            set{}
        }

        public UITweener Tweener
        {
            set{}
        }

        public EStartingSide StartingSide
        {
            set{}
        }

        public void ForcePlayTween()
        {
        }

        void Awake()
        {
        }

        void Start()
        {
        }

        private void SetupListeners()
        {
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        private void OnScreenEnter()
        {
        }

        private void OnScreenExit()
        {
        }

        private void OnScreenActivate()
        {
        }

        private void OnScreenDeActivate()
        {
        }

        private void PlayTween(UITweener _tween)
        {
        }

        private void OnFinish()
        {
        }
    }
}
