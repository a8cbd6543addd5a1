/*
 * Targeted tween for position. The ETweenPosition setting chooses whether it moves all axes or
 * only the Y or only the X axis. A hidden worldSpace flag is also kept. The class overrides Init
 * and CopyFrom, and offers context menu entries that copy between the current position and either
 * end.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UI.Missions.MissionSelection;
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween position")]
    public class BBTweenPosition : BBTargetedTween
    {
        public enum ETweenPosition
        {
            AllAxis,
            YAxisOnly,
            XAxisOnly
        }

        /// <summary>
        /// Defaults to AllAxis, so all three axes move unless the inspector or the TweenType setter
        /// picks a single axis.
        /// </summary>
        [SerializeField] private ETweenPosition m_tweenType = ETweenPosition.AllAxis;

        [HideInInspector]
        public bool worldSpace;

        /// <summary>
        /// Write-only: code can switch the axis mode at runtime but cannot read it back through
        /// this property.
        /// </summary>
        public ETweenPosition TweenType { set { m_tweenType = value; } }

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
        /// This override replaces the base CopyFrom, which only records the template tween.
        /// </summary>
        public override void CopyFrom(BBTargetedTween _template)
        {

        }

        protected override void Init()
        {

        }

        protected override void OnUpdate(float factor, bool isFinished) { }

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
