/*
 * A row of text with a checkbox whose tween animates from the None state to a given state. SetData
 * sets the text, stores the state and starts the tween; Show and Exclude turn the row on and off
 * through NGUITools.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Misc
{
    public class UICheckboxBehaviour : MonoBehaviour
    {
        public enum ECheckedState
        {
            None,
            Fail,
            Success
        }

        public    UILabel             Text;
        public    UISprite            Checkbox;
        public    BBTargetedTween     CheckingTween;

        private   ECheckedState       m_checkedState;

        public ECheckedState Checked
        {
            set { m_checkedState = value; }
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
        }

        public void Exclude()
        {
            NGUITools.SetActive(gameObject, false);
        }

        public void SetData(string _text, ECheckedState _checkedState)
        {
            Text.text       = _text;
            Checked         = _checkedState;

            // The enum's integer values drive the tween: None 0, Fail 1, Success 2, so a success
            // tweens from 0 to 2.
            CheckingTween.SafeSetStartValue(null, (int)ECheckedState.None);
            CheckingTween.SafeSetEndValue(null, (int)_checkedState);
            CheckingTween.PlayForward();
        }
    }
}
