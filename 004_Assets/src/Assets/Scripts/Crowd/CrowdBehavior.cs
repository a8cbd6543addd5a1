/*
 * One crowd member's MonoBehaviour, split across two partial files. It holds static tuning values
 * shared by every member, its station state, and a CrowdRuntimeData, which is a kind of
 * TreeRuntimeData, used with its behaviour tree holder. NodeData reads the runtime data's last
 * node entry. Unity drives the member through Start, Update, OnAnimatorMove, OnDestroy and
 * OnDrawGizmosSelected, while Warp, Enable and Disable are its entry points for other code.
 */
using System.Collections.Generic;
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Helper;
using Database;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;
using UnityEngine;
using Random = UnityEngine.Random;
using SolraDor;

namespace Assets.Scripts.Crowd
{
    public partial class CrowdBehavior : MonoBehaviour
    {
        #region Variables

        public string BehaviorTreeXMLPath = null;

        /// <summary>
        /// Every static here is shared by all members, so changing one at run time changes it for
        /// the whole crowd.
        /// </summary>
        public static float MoveFailTimeout = 4F;

        /// <summary>
        /// The speed values ascend: StopSpeed 0.25, MinSpeed 0.5, MaxSpeed 0.9, FleeSpeed 1.25.
        /// </summary>
        public static float MinSpeed = 0.5F;

        public static float MaxSpeed = 0.9F;

        public static float FleeSpeed = 1.25F;

        public static float StopSpeed = 0.25F;

        public static float FleeResponse = 2F;

        public static float FleeDamping = 1F;

        public static float FarRadius = 0.5F;

        public static float CloseRadius = 0.05F;

        public static float FlowFollowDamping = 0.3F;

        public static float FlowAnticipationTime = 1.5F;

        public static float FlowCenterDamping = 0.2F;

        public static float FlowNextDamping = 0.4F;

        public static float EdgeAnticipationTime = 0.75F;

        public static float EdgeAvoidDamping = 1F;

        public static float EdgeCenterDamping = 0.1F;

        public static float VelocityDamping = 0.5F;

        public static float RotationDamping = 5F;

        public static float MinRotationSpeed = 0.1F;

        public static float AnimatorSpeedDamping = 3F;

        public static float MinAgentPushVelocity = 0.25F;

        public static float AgentPushPow = 1.3F;

        /// <summary>
        /// 26 and 49 both lie inside the 0 to 99 range Unity accepts for
        /// NavMeshAgent.avoidancePriority, where lower numbers take precedence.
        /// </summary>
        public static int MinAvoidancePriority = 26;

        public static int MaxAvoidancePriority = 49;

        public static bool AnimatorLOD = true;

        public static bool AvoidanceLOD = false;

        public static bool RandomizeOnWarp = true;

        public static float RelevanceCloseDamping = 100F;

        public static float RelevanceFrustumDamping = 0.5F;

        public static float RelevanceLOSDamping = 10F;

        public static float RelevanceDecayDamping = 0.05F;

        public static float DynamicWeightResponse = 0.5F;

        public static float DirectionResponse = 2F;

        public static float AgentAcceleration = 2F;

        public static float AgentAngularSpeed = 120F;

        public static float StationCompletedCooldown = 5F;

        public static float StationRejectedCooldown = 2F;

        public static float StationCheckInterval = 1F;

        /// <summary>
        /// The push strengths rise from MinPushStrength 0.1 through 0.25, 0.5 and 0.75 to
        /// FallPushStrength 1.
        /// </summary>
        public static float MinPushStrength = 0.1F;

        public static float SmallPushStrength = 0.25F;

        public static float MediumPushStrength = 0.5F;

        public static float BigPushStrength = 0.75F;

        public static float FallPushStrength = 1F;

        public static float PushCooldown = 1.5F;

        public static float PushDirectionDamping = 0.5F;

        public static float HotspotCooldown = 5F;

        public static float MaxSpeedToTurn = 0.75F;

        public static float MaxSpeedForSmallPush = 1.5F;

        public static float UpdatePeriod = 0.25F;
        public static float CorrectPositionPeriod = 5F;

        public static int NodePathLength = 16;

        public static float CutNodePathWeightFactor = 0F;

        public static float NodePathMaxWeightFactorDeltaIgnored = 5F;

        public static bool EnableRVO = false;

        public static float RVONeighborSearchRadius = 1.5F;

        public static float RVOVelocityDamping = 1F;

        public static float RVORotationDamping = 0.5F;

        public static float RVOSpeedDamping = 0.5F;

        public static float RVOFeedbackDamping = 2F;

        public static float RVOPlayerVelocityAmount = 2.05F;

        public static float RVORadius = 0.2F;

        public static float RVOCollisionTimeWeight = 0.125F;

        public static float RVOCorrectionFactor = 0.05F;

        public static float RVOSeparateVelocity = 0.25F;

        public static bool IgnoreRootMotion = false;

        /// <summary>
        /// Unity's highest-quality obstacle avoidance setting.
        /// </summary>
        public static ObstacleAvoidanceType AvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;

        /// <summary>
        /// Both idle lists start empty and, being static, are shared by all members.
        /// </summary>
        public static List<IdleType> MaleIdleTypes = new List<IdleType>();

        public static List<IdleType> FemaleIdleTypes = new List<IdleType>();

        private IBehaviorTreeHolder m_behaviorTreeHolder = null;

        public float Relevance;

        public GameID GameID;

        private float m_nextRandomUpdateTime = 0F;

        /// <summary>
        /// Holds a reference to a Crowd station entry, whose NodeData is itself shared, so this
        /// member and the Crowd see the same node object.
        /// </summary>
        public Crowd.CrowdStationData StationData = null;

        public bool ArrivedAtStation = false;

        public bool PlayingStationAnimation = false;

        public float StationEndTime;

        public float StationMinTime;

        public Transform CachedTransform;

        private CrowdRuntimeData m_behaviorRuntimeData = null;

        public static float MoveFailRadius = 0F;

        #endregion

        public IBehaviorTreeHolder BehaviorTreeHolder
        {
            get
            {
                return m_behaviorTreeHolder;
            }
            private set
            {
            }
        }

        public CrowdRuntimeData BehaviorRuntimeData
        {
            get
            {
                return m_behaviorRuntimeData;
            }
            private set
            {
            }
        }

        /// <summary>
        /// Reads straight through BehaviorRuntimeData, so it throws NullReferenceException while
        /// the runtime data is still null.
        /// </summary>
        public Crowd.CrowdNodeData NodeData
        {
            get
            {
                return BehaviorRuntimeData.m_lastNodeData;
            }
            set
            {
            }
        }

        public void Warp(Crowd.CrowdNodeData node, CrowdGraph.CrowdNode.Flow flow, Vector3 target)
        {
        }

        /// <summary>
        /// Private, yet Unity still calls it once before the member's first Update.
        /// </summary>
        private void Start()
        {
        }

        private void Initialize()
        {
        }

        private void OnDestroy()
        {
        }

        /// <summary>
        /// Defining OnAnimatorMove makes Unity hand root motion to this script instead of applying
        /// it to the transform itself.
        /// </summary>
        private void OnAnimatorMove()
        {
        }

        public void Disable()
        {
        }

        public void Enable()
        {
        }

        #region OnDrawGizmos

        /// <summary>
        /// Unity calls this only while the object is selected in the editor.
        /// </summary>
        public void OnDrawGizmosSelected()
        {
        }

        #endregion

        /// <summary>
        /// Unity calls Update once per frame while the component is enabled.
        /// </summary>
        private void Update()
        {
        }
    }
}
