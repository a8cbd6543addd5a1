/*
 * Targeted tween that holds a from Transform and a to Transform, a parentWhenFinished flag and a
 * cached transform, and overrides OnUpdate.
 */
namespace Assets.Scripts.UI.NGUIExtensions.Tweens
{
    using UnityEngine;

    [AddComponentMenu("NGUI/LORNEREX/Tween/Targeted Tween Transform")]
    public class BBTweenTransform : BBTargetedTween
    {
        public Transform from;
        public Transform to;
        public bool parentWhenFinished = false;

        private Transform mTrans;

        protected override void OnUpdate(float factor, bool isFinished) { }
    }
}
