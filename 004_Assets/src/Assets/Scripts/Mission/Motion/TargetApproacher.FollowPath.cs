using UnityEngine;

namespace Assets.Scripts.Mission.Motion
{
    /// <summary>
    /// The path-following side of the approacher (patrols): the point it follows, and idling between points.
    /// </summary>
    public partial class TargetApproacher
    {
        /// <summary>
        /// The point an approacher follows along the nav mesh and how near it stops.
        /// </summary>
        public class PathFollowing
        {
            /// <summary> The point followed. </summary>
            public Vector3 Target { set; get; }

            /// <summary> How near the point the approacher stops. </summary>
            public float Approach { set; get; }

            /// <summary> The point the following was restarted for; <see cref="Target"/> may lead to it in a curve. </summary>
            public Vector3 Destination { private set; get; }

            /// <summary> Follows a new point. </summary>
            public void Restart(Vector3 _target)
            {
                Destination = _target;
                Target = _target;
            }
        }

        private readonly PathFollowing m_followPath = new PathFollowing();
        private bool m_isFollowingPath;
        private float m_followPathPriority;
        private float m_idleTurnRate;

        /// <summary> The point the approacher follows. </summary>
        public PathFollowing FollowPath
        {
            get { return m_followPath; }
        }

        /// <summary> Whether the approacher has come to rest (it slowed into idling). </summary>
        public bool IsIdleing { private set; get; }

        /// <summary>
        /// Slows the approach down into idling, turning at the given rate.
        /// </summary>
        public void SlowApproachToIdle(float _turnRate)
        {
            IsIdleing = true;
            m_idleTurnRate = _turnRate;
            m_status = EStatus.Idle;
        }

        /// <summary>
        /// Starts following <see cref="FollowPath"/> with the given priority.
        /// </summary>
        public void AddFollowingPath(float _priority)
        {
            m_isFollowingPath = true;
            m_followPathPriority = _priority;
            m_approachDistanceSqr = m_followPath.Approach * m_followPath.Approach;
            IsIdleing = false;
            m_status = EStatus.Running;
            ActivationTurn = EventSystem.s_Turn;
        }

        /// <summary>
        /// Stops following the path added with the given priority.
        /// </summary>
        public void RemoveFollowingPath(float _priority)
        {
            if (m_isFollowingPath && m_followPathPriority == _priority)
            {
                m_isFollowingPath = false;
            }
        }
    }
}
