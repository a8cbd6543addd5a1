/*
 * Targeted tween for a UISprite's fill. Its from and to values are limited to 0 to 1 in the
 * inspector. SetFromValue and SetToValue let code set either end from a double. The class
 * overrides UpdatedCachedTarget, which the Target setter calls.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Sprite Fill")]
    public class BBTweenSpriteFill : BBTargetedTween
    {
        [Range(0, 1)]
        public float from = 1f;
        [Range(0, 1)]
        public float to = 1f;
        [Range(0, 1)]
        private float m_defaultFrom = 1f;
        [Range(0, 1)]
        private float m_defaultTo = 1f;

        private UISprite m_sprite;



        public float value
        {
            set
            {

            }
        }

        /// <summary>
        /// Narrows the double to float without clamping. The inspector Range does not apply here,
        /// so a value such as -0.2 is stored as given.
        /// </summary>
        public override void SetFromValue(double _value)
        {
            from = (float)_value;
        }

        /// <summary>
        /// This narrows the value the same way as SetFromValue, also without clamping.
        /// </summary>
        public override void SetToValue(double _value)
        {
            to = (float)_value;
        }

        public override void ValidateTween()
        {

        }

        /// <summary>
        /// Replaces the base version that caches the target's transform and UIRect. The Target
        /// setter calls this method after each assignment.
        /// </summary>
        protected override void UpdatedCachedTarget()
        {

        }

        protected override void OnUpdate(float factor, bool isFinished) { }

        private void Awake()
        {
            // Unity calls only this hiding Awake. The base call hooks onConstrained to onFinished.
            base.Awake();
        }

        public override void SetStartToCurrentValue() { }

        public override void SetEndToCurrentValue() { }
    }
}
