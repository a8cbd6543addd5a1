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
            m_showTime = _displayTime;
            MessageLabel.text = _message;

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
            OnRelease = () => OnHidden();
        }
    }
}
