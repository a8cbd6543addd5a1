using Assets.Scripts.UI.EnvironmentBridge;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    /// <summary>
    /// Tweens of the HUD's widgets.
    /// </summary>
    public static class UIWidgetTweenExtensions
    {
        /// <summary>
        /// Turns the widget to the angle (degrees around its z axis) within the duration, linearly or eased.
        /// </summary>
        public static void TweenRotation(this UIWidget _widget, float _angle, float _duration, iTween.EaseType _easeType)
        {
            // An existing rotation tween is reused, so repeated calls never stack several tweens
            // on one widget.
            global::TweenRotation tween = _widget.GetComponent<global::TweenRotation>();
            if (tween == null)
            {
                tween = _widget.gameObject.AddComponent<global::TweenRotation>();
            }
            // Starts from the current angle, so an interrupted turn carries on from where it
            // stopped. Only z changes; x and y are kept.
            tween.from = _widget.transform.localEulerAngles;
            tween.to = new Vector3(tween.from.x, tween.from.y, _angle);
            tween.duration = _duration;
            // Every ease type other than linear becomes EaseInOut.
            tween.method = _easeType == iTween.EaseType.linear ? UITweener.Method.Linear : UITweener.Method.EaseInOut;
            // Reset before playing, so a tween that already finished restarts from the new start
            // angle.
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }
}
