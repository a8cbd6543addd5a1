/*
 * Targeted tween for rotation. Its Quaternion value is write-only, and it offers context menu
 * entries that copy between the current rotation and either end.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Rotation")]
    public class BBTweenRotation : BBTargetedTween
    {

        public Quaternion value
        {
            set
            {

            }
        }

        public override void ValidateTween()
        {

        }

        protected override void OnUpdate(float factor, bool isFinished) { }

        private void Awake()
        {
            // Unity calls only this hiding Awake. The base call hooks onConstrained to onFinished,
            // which the tween's handler relies on.
            base.Awake();
        }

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
