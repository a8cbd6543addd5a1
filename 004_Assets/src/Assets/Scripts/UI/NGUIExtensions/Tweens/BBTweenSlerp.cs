/*
 * Targeted tween along a curve. From, To and CurveOffset are write-only vectors that code sets. A
 * hidden worldSpace flag is kept. CopyFrom is overridden, and context menu entries copy between
 * the current value and either end.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Slerp")]
    public class BBTweenSlerp : BBTargetedTween
    {
        [HideInInspector]
        public bool worldSpace = false;

        /// <summary>
        /// From, To and CurveOffset can only be written, so other code cannot read the path back
        /// through them.
        /// </summary>
        public Vector3 From
        {
            set
            {

            }
        }

        public Vector3 To
        {
            set
            {

            }
        }

        public Vector3 CurveOffset
        {
            set
            {

            }
        }

        public Vector3 value
        {
            set
            {

            }
        }

        public override void ValidateTween()
        {

        }

        /// <summary>
        /// This override replaces the base CopyFrom, which only stores the template tween.
        /// </summary>
        public override void CopyFrom(BBTargetedTween _template)
        {

        }

        protected override void OnUpdate(float _factor, bool _isFinished) { }

        private void Awake()
        {
            // Unity calls only this hiding Awake. The base call is what links onConstrained to
            // onFinished.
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
