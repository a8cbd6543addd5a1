/*
 * Per-member runtime state for the crowd's behaviour tree, extending TreeRuntimeData. It holds the
 * member's NavMeshAgent and Animator, timing marks, push and hotspot state, RVO data, and the last
 * node entry, which CrowdBehavior.NodeData reads. It has two Init overloads: one takes the owning
 * CrowdBehavior and the other overrides the base's.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using UnityEngine;
using SharedBaseLib.Core;

namespace Assets.Scripts.Crowd
{
    public class CrowdRuntimeData : TreeRuntimeData
    {
        /// <summary>
        /// These three lists are static, so every member's runtime data shares the same ones.
        /// </summary>
        public static BBList<double> m_flowWeights = null;

        public static BBList<Crowd.CrowdNodeData> m_flowNodes = null;

        public static BBList<Crowd.CrowdStationData> m_stations = null;

        public NavMeshAgent m_agent;

        public Animator m_animator;

        public float m_lastMoveStartTime;

        public float m_baseSpeed;

        public int m_baseAvoidancePriority;

        public float m_pushMinTime;

        public float m_hotspotReactMinTime;

        public float m_hotspotReactEndTime;

        public Crowd.CrowdHotspot m_hotspot;

        public Crowd.CrowdHotspot m_nextHotspot;

        public bool m_beingPushed;

        /// <summary>
        /// NavMeshHit is a struct and cannot be null, so the struct alone cannot show whether it
        /// holds a result; m_hasNavMeshEdgeHit sits beside it.
        /// </summary>
        public NavMeshHit m_navMeshEdgeHit;

        public bool m_hasNavMeshEdgeHit;

        public float m_dt;

        public float m_lastUpdateTime;

        public float m_nextUpdateTime;

        public float m_lastCorrectPositionTime;

        public float m_nextCorrectPositionTime;

        public float m_estimatedSlopeVelocity;

        public float m_lastAnimatorUpdate;

        public float m_lookAtWeight;

        /// <summary>
        /// Unlike the static lists, each instance gets its own neighbour list when it is created.
        /// </summary>
        public BBList<CrowdBehavior> m_rvoNeighbors = new BBList<CrowdBehavior>();

        public float m_rvoTargetWeight;

        public bool m_rvoApplied;

        public bool m_close;

        public Crowd.CrowdNodeData m_lastNodeData = null;

        private CrowdBehavior m_crowdBehavior = null;

        public CrowdBehavior CrowdBehavior
        {
            get
            {
                return m_crowdBehavior;
            }
            private set
            {
            }
        }

        public void Init(CrowdBehavior _crowdBehavior)
        {
        }

        public override void Init()
        {
        }
    }
}
