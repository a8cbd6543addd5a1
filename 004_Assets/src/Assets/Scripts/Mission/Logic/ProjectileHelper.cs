/*
 * Holds a projectile extension that places the projectile relative to a target character, together
 * with private dodge-offset and arrival-distance constants.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public static class ProjectileHelper
    {
        private const float TargetDodgeOffsetY = 0.3f;
        private const float TargetDodgeOffsetZ = 5f;

        private const float DefaultArrivedDistance = 0.1f;
        private const float MaxArrivedDistance = 0.3f;
        /// <summary>
        /// Precomputed squares, worked out from the values above: 0.1 × 0.1 = 0.01 and 0.3 × 0.3 =
        /// 0.09.
        /// </summary>
        private const float DefaultArrivedDistanceSqr = DefaultArrivedDistance * DefaultArrivedDistance;
        private const float MaxArrivedDistanceSqr = MaxArrivedDistance * MaxArrivedDistance;
        private const float ArrivedCheckSpeedReference = 5f;

        public static void SetTransformToTarget(this Projectile _projectile, Character _target)
        {
        }
    }
}
