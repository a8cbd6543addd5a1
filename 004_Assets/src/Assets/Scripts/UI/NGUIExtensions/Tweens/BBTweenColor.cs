/*
 * Targeted tween for color. It keeps references to a widget, a material and a light, plus a flag
 * for whether they have been looked up. Inspector context menu entries copy values between the
 * current state and the From and To ends.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Color")]
    public class BBTweenColor : BBTargetedTween
    {
        private bool mCached = false;
        private UIWidget mWidget;
        private Material mMat;
        private Light mLight;

        private void Cache()
        {

        }

        public Color value
        {
            set
            {

            }
        }

        protected override void OnUpdate(float factor, bool isFinished) { }

        /// <summary>
        /// ContextMenu adds this command to the component's menu in the inspector. The three
        /// entries below are added the same way.
        /// </summary>
        [ContextMenu("Set 'From' to current value")]
        public override void SetStartToCurrentValue() { }

        [ContextMenu("Set 'To' to current value")]
        public override void SetEndToCurrentValue() { }

        [ContextMenu("Assume value of 'From'")]
        private void SetCurrentValueToStart()
        {

        }

        [ContextMenu("Assume value of 'To'")]
        private void SetCurrentValueToEnd()
        {

        }
    }
}
