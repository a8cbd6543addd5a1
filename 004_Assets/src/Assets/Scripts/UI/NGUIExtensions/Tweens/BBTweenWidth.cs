/*
 * Targeted tween for widget width. Its integer from and to values both default to 100, and it
 * keeps private defaults. An updateTable option and a cached UITable sit alongside the cached
 * widget. Context menu entries copy between the current width and either end.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Width")]
    public class BBTweenWidth : BBTargetedTween
    {
        /// <summary>
        /// Both ends start at 100, so a newly added tween leaves the width unchanged until they are
        /// edited.
        /// </summary>
        public int from = 100;
        public int to = 100;
        public bool updateTable = false;

        private int m_defaultFrom = 100;
        private int m_defaultTo = 100;
        private UIWidget mWidget;
        private UITable mTable;

        public int value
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
            // Unity calls only this hiding Awake. The base call is needed so onConstrained runs
            // when the tween finishes.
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
