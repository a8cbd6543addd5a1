/*
 * Shows a countdown. Above 10 seconds, the number is shown and tweened in. At 10 or below, the
 * label switches to a localized clear-time tag, a running-out alpha tween starts and an alarm
 * sound is posted.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public partial class UIOnScreenTimerBehaviour : UIBaseBehaviour
    {
        public UILabel MessageLabel;
        public UITweenHelper TweenHelper;

        public BBTweenAlpha TimeRunningOutTween;

        public void ClearTimer()
        {
            TweenHelper.StartRvTween();
            MessageLabel.text = "";
        }

        public void Exclude()
        {
            MessageLabel.text = "";
        }

        public void SetDisplayTime(int _timeInSeconds)
        {
            // 11 shows "11"; 10 already switches to the tag, and every call at or below 10 posts
            // the alarm again.
            if (_timeInSeconds > 10)
            {
                MessageLabel.text = _timeInSeconds.ToString();
                TweenHelper.StartFwTween();
            }
            else
            {
                MessageLabel.text = LociHelper.GetLocalizedTextTag(UILabel.SpecialTags.ClearTime);
                TimeRunningOutTween.StartFwTween();
                AudioManager.Instance.UIController.AlarmTerminalSupportTimeOut.PostEvent();
            }
        }
    }
}
