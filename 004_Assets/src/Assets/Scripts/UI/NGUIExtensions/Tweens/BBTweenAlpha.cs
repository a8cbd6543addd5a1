/*
 * Targeted tween for alpha. Its public from and to values are kept between 0 and 1 by the
 * inspector's Range slider, and it also keeps private default values. IsActive reports whether the
 * component is enabled. Setting ComesFromStart to true moves the tween factor back to the start.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Alpha")]
    public class BBTweenAlpha : BBTargetedTween
    {
        [Range(0, 1)]
        public float from = 1f;
        [Range(0, 1)]
        public float to = 1f;
        [Range(0, 1)]
        private float m_defaultFrom = 1f;
        [Range(0, 1)]
        private float m_defaultTo = 1f;





        public bool IsActive { get { return enabled; } }

        /// <summary>
        /// Only true has an effect: it resets tweenFactor to 0. False leaves the factor unchanged.
        /// </summary>
        public bool ComesFromStart { set { if (value) tweenFactor = 0f; } }

        public float value
        {
            set
            {

            }
        }

        public override void ValidateTween()
        {

        }

        private void Awake()
        {
            // This private Awake hides the base one, so Unity calls only this method. Without the
            // base call, onConstrained would not be hooked to onFinished and would never run.
            base.Awake();
        }

        protected override void OnUpdate(float factor, bool isFinished) { }

        public override void SetStartToCurrentValue() { }

        public override void SetEndToCurrentValue() { }
    }
}
