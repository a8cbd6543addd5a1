/*
 * A fixed popup with a header label and a body label, plus position names and an information
 * object that it only stores for other code to read. Text goes in either as a localization id or
 * as static text, and SetBody and SetScreenName forward to the static-text setters. FadeIn and
 * FadeOut start alpha tweens on the popup's own object, and FadeInWithDelay waits in a coroutine
 * before fading in.
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions;

namespace Assets.Scripts.UI.Screens.Popup 
{
	public class UIStaticPopup : MonoBehaviour 
	{
        // +++++ Fields & Properties

        [SerializeField]
        private UIExtendedLabel m_Header;
        [SerializeField]
        private UIExtendedLabel m_Text;

        private string m_screenPosition;
        private string m_arrowPosition;
        private object m_information;

        /// <summary>Where on the screen the popup stands (a position name such as "PositionCenter").</summary>
        public string ScreenPosition
        {
            get { return m_screenPosition; }
        }

        /// <summary>Where the popup's arrow points (a position name such as "PositionNone").</summary>
        public string ArrowPosition
        {
            get { return m_arrowPosition; }
        }

        /// <summary>What the popup is about (the screen event it explains).</summary>
        public object Information
        {
            get { return m_information; }
        }

        public void SetActive(bool _active)
        {
            gameObject.SetActive(_active);
        }

        public void SetBody(string _text)
        {
            SetDescriptionText(_text);
        }

        public void SetScreenName(string _text)
        {
            SetHeaderText(_text);
        }

        public void SetScreenPosition(string _position)
        {
            m_screenPosition = _position;
        }

        public void SetArrowPosition(string _position)
        {
            m_arrowPosition = _position;
        }

        public void SetInformation(object _information)
        {
            m_information = _information;
        }

        public void SetHeaderTextLocalized(StringId _locaId)
        {
            m_Header.SetText(_locaId);
        }
        public void SetHeaderText(string _text)
        {
            m_Header.SetStaticText(_text);
        }

        public void SetDescriptionTextLocalized(StringId _locaId)
        {
            m_Text.SetText(_locaId);
        }
        public void SetDescriptionText(string _text)
        {
            m_Text.SetStaticText(_text);
        }

        public void FadeIn()
        {
            this.Execute(_delegate =>
            {
                // NGUI's TweenAlpha.Begin tweens the object's alpha to 1 over 1 second;
                // ResetToBeginning restarts it from its start, and Style.Once plays it a single
                // time.
                TweenAlpha alphaTween = TweenAlpha.Begin(gameObject, 1f, 1f);
                alphaTween.ResetToBeginning();
                alphaTween.style = UITweener.Style.Once;
            });
        }
        public void FadeInWithDelay(float _delaySeconds)
        {
            StartCoroutine(FadeInWithDelayCoroutine(_delaySeconds));
        }
        private IEnumerator FadeInWithDelayCoroutine(float _delaySeconds)
        {
            // WaitForSeconds counts scaled time, so the delay stretches or stops with
            // Time.timeScale.
            yield return new WaitForSeconds(_delaySeconds);

            FadeIn();
        }

        public void FadeOut()
        {
            this.Execute(_delegate =>
            {
                // Fades to alpha 0 over 0.2 seconds with no reset, so the fade starts from the
                // current alpha.
                TweenAlpha alphaTween = TweenAlpha.Begin(gameObject, 0.2f, 0f);
                alphaTween.style = UITweener.Style.Once;
            });
        }
    }
}
