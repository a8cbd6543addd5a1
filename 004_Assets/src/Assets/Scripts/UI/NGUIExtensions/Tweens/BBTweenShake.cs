/*
 * Targeted tween for a shake. Its from and to values are limited to 0 to 1 in the inspector.
 * Separate factors cover position, scale and rotation, and a private intensity value is kept. The
 * class overrides UpdatedCachedTarget.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Shake")]
    public class BBTweenShake : BBTargetedTween
    {
        [Range(0,1)] public float from = 1f;
        [Range(0,1)] public float to = 1f;

        public float ShakePositionFactor;
        public float ShakeScaleFactor;
        public float ShakeRotaionFactor;

        private float m_shakeIntensity;

        public float Value
        {
            set
            {

            }
        }

        public override void ValidateTween()
        {

        }

        /// <summary>
        /// Replaces the base version that caches the target's transform and UIRect. The Target
        /// setter calls this method.
        /// </summary>
        protected override void UpdatedCachedTarget()
        {

        }

        protected override void OnUpdate(float factor, bool isFinished) { }

        public override void SetStartToCurrentValue() { }

        public override void SetEndToCurrentValue() { }
    }
}
