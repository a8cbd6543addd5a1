using UnityEngine;
using System.Collections;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.Popup 
{
	public class UIStaticPopup : MonoBehaviour 
	{
        // +++++ Fields & Properties

        [SerializeField]
        private UIExtendedLabel m_Header;
        [SerializeField]
        private UIExtendedLabel m_Text;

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
            yield return new WaitForSeconds(_delaySeconds);

            FadeIn();
        }

        public void FadeOut()
        {
            this.Execute(_delegate =>
            {
                TweenAlpha alphaTween = TweenAlpha.Begin(gameObject, 0.2f, 0f);
                alphaTween.style = UITweener.Style.Once;
            });
        }
    }
}
