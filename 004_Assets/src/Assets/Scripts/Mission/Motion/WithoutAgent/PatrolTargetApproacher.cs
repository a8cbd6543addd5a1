/*
 * Holds the settings a patrol uses to approach its target without a nav agent: the patrol it
 * belongs to, a speed, a reference speed, a minimum squared member deviation and a path object
 * made at construction. The speed starts at DefaultAdvantageToMembers and can be changed only
 * inside the class or a subclass; the reference speed can only be written. DoTurnUpdate reports
 * that the patrol is neither close to its target nor has attached members.
 */
using System.Linq;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Mission.Motion.WithoutAgent
{
    static class Helper
    {
        private const float RotationLerpFactor = 1.0f;
        private const float HardRotationThreshold = 90.0f;
        private const float DeltaThreshold = 0.01f;

        public static void DemandNavAgentSurrogateFrameUpdate(EntityId _id, bool _demand)
        {
        }

        public static void DemandNavAgentSurrogateFrameUpdate(Entity _entity, bool _demand)
        {
        }

        private static void DemandNavAgentSurrogateFrameUpdate(INavAgentSurrogateCarrier _navAgentSurrogateCarrier, bool _demand)
        {
        }
    }

    public class PatrolTargetApproacher
    {
        public const float CloseAtWarpDeviationSqr = 1.0f;

        public const float DefaultAdvantageToMembers = 2.0f;

        public const float MinDotForVerticalWarp = 0.9f;

        private const float SpeedFactorTargetApproach = 0.5f;
        private const float SpeedFactorMemberDeviation = 0.25f;
        private const float NoSpeedDeviationThreshold = 1.98f;

        private readonly NavMeshPath m_dummyPath;

        private Patrol m_patrolEntity;

        // retrieve parameters from the group - no variables
        private float m_speed = DefaultAdvantageToMembers;
        private float m_referenceSpeed;

        private float m_minMemberDeviationSqr;
        /// <summary>
        /// The patrol is stored once through a private setter, so an approacher stays bound to the
        /// patrol it was made for.
        /// </summary>
        public PatrolTargetApproacher(Patrol _patrolEntity)
        {
            PatrolEntity = _patrolEntity;
            m_dummyPath = new NavMeshPath();
        }

        public Patrol PatrolEntity
        {
            private set { m_patrolEntity = value; }
            get { return m_patrolEntity; }
        }

        /// <summary>
        /// Starts at DefaultAdvantageToMembers, 2.0, until this class or a subclass sets another
        /// value.
        /// </summary>
        public float Speed
        {
            protected set { m_speed = value; }
            get { return m_speed; }
        }

        public float ReferenceSpeed
        {
            set { m_referenceSpeed = value; }
        }

        /// <summary>
        /// A squared value for comparison with squared distances; it stays 0 unless set inside this
        /// class.
        /// </summary>
        public float MinMemberDeviationSqr
        {
            private set { m_minMemberDeviationSqr = value; }
            get { return m_minMemberDeviationSqr; }
        }

        /// <summary>
        /// Both out flags are set to false first, so callers always receive defined values;
        /// _deltaTime comes back as it went in.
        /// </summary>
        public void DoTurnUpdate(bool _speedBasedOnDistanceToWaypoint, out bool _closeToTarget, out bool _hasAttachedMembers, ref float _deltaTime)
        {
            _closeToTarget = false;
            _hasAttachedMembers = false;
        }

        private void UpdateFrameTarget(EntityId _entityId)
        {
        }

        public void PerformMemberAttach(EntityId _id)
        {
        }

        private void CalculateSpeed(float _distMagnitude, bool _hasAttachedMembers, bool _speedBasedOnDistanceToWaypoint)
        {
          }

        private void CalculateSpeedByMembers(bool _hasAttachedMembers)
        {
        }

        public void CalculateSpeedByDeviation(float _deviation, float _distanceSpeedFactor)
        {
        }
    }
}
