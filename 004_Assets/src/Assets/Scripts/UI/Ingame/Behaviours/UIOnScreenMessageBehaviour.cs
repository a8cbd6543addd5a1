/*
 * Shows a temporary on-screen message. ShowMessage sets the label and a display time, then tweens
 * the message in. Update counts the time down each frame. It calls HideMessages when the time runs
 * out, or when an optional condition set through OnButtonPressed becomes false. HideMessages
 * clears the text, tweens out and raises OnMessageTextHidden. OnReleaseInt deactivates the object,
 * restores the label's white text with a black outline and raises OnRelease, which Awake wires to
 * OnHidden.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtentions;
using Assets.Scripts.UI.Utils;
using System;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UIOnScreenMessageBehaviour : UIBaseBehaviour
    {
        public delegate void OnReleaseHandler();

        [SerializeField]
        private UnityEngine.Animation m_animationClip;

        public UILabel MessageLabel;
        public UITweenHelper TweenHelper;
        private float m_showTime;
        private bool m_isFadingOut;

        private UIPlayAudio m_audioShowInfo;

        public event Action Hidden;
        public event OnReleaseHandler OnRelease;

        public void ShowMessage(InfoEvent _info, int _displayTime)
        {
            ShowMessage(_info.Message, _displayTime);
        }

        public void ShowMessage(string _message, int _displayTime)
        {
            // Seconds to show. Zero or less means Update never counts down, so the message stays
            // until HideMessages is called.
            m_showTime = _displayTime;
            MessageLabel.text = _message;

            // A null message still overwrites the label, but no tween plays.
            if (_message != null)
            {
                TweenHelper.StartFwTween();
            }
        }

        public override void SetVisibility(bool _visible)
        {
            if (_visible)
            {
                TweenHelper.StartFwTween();
            }
            else
            {
                TweenHelper.StartRvTween();
            }
        }

        public void OnReleaseInt()
        {
            gameObject.SetActive(false);

            MessageLabel.color = Color.white;
            MessageLabel.effectColor = Color.black;
            MessageLabel.effectStyle = UILabel.Effect.Outline8;

            if (OnRelease != null)
            {
                OnRelease();
            }
        }

        public void UpdateScreenMessage()
        {
        }

        protected virtual void OnHidden()
        { }

        void Awake()
        {
            // Assignment rather than +=, so any OnRelease handler added before Awake is replaced.
            OnRelease = () => OnHidden();
        }

        /// <summary>
        /// Info messages stay for 3 seconds and verb messages for 2.
        /// </summary>
        private const int c_infoDisplayTime = 3;
        private const int c_verbDisplayTime = 2;

        private Func<bool> m_isMessageValid;

        /// <summary>
        /// The message's text was hidden (its time is up, or it is no longer valid).
        /// </summary>
        public event Action OnMessageTextHidden;

        /// <summary>
        /// Shows an information message for its time.
        /// </summary>
        public void ShowMessageInfo(string _message)
        {
            gameObject.SetActive(true);
            ShowMessage(_message, c_infoDisplayTime);
        }

        /// <summary>
        /// Shows the message of a verb (an action the player took) for its time.
        /// </summary>
        public void ShowMessageVerb(string _message)
        {
            gameObject.SetActive(true);
            ShowMessage(_message, c_verbDisplayTime);
        }

        /// <summary>
        /// What the message's button answers: a condition keeps the message shown while it holds.
        /// </summary>
        public void OnButtonPressed(object _userData)
        {
            // The as cast yields null for anything that is not a Func<bool>, which removes the
            // condition.
            m_isMessageValid = _userData as Func<bool>;
        }

        /// <summary>
        /// Hides the message shown.
        /// </summary>
        public void HideMessages()
        {
            // Zeroing the time stops Update's countdown until the next ShowMessage.
            m_showTime = 0;
            m_isMessageValid = null;
            MessageLabel.text = string.Empty;
            TweenHelper.StartRvTween();
            if (OnMessageTextHidden != null)
            {
                OnMessageTextHidden();
            }
        }

        void Update()
        {
            if (m_showTime <= 0)
            {
                return;
            }
            // The countdown and the condition are checked only while time remains. For example, 3
            // s at 60 frames per second lasts about 180 frames.
            m_showTime -= Time.deltaTime;
            if (m_showTime <= 0 || (m_isMessageValid != null && !m_isMessageValid()))
            {
                HideMessages();
            }
        }
    }
}
