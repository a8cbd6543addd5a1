using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Motion.Hotspots;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using AcierProtocol;
using SharedBaseLib.Core;
using UnityEngine;
using Logger = SolraDor.Utils.Logger;

namespace Assets.Scripts.Mission.Motion
{

    public partial class TargetApproacher
    {
        /// <summary>
        /// Also the radius used to snap the target onto the nav mesh.
        /// </summary>
        private const float ApproachLinkDistance = 1.5f;
        /// <summary>
        /// Must stay ApproachLinkDistance squared: 1.5 × 1.5 = 2.25.
        /// </summary>
        private const float ApproachLinkDistanceSqr = 2.25f;

        public enum EStatus
        {
            Idle,
            Running,
            Failed,
            Arrived
        }

        [System.Flags]
        public enum EModeFlags
        {
            /// <summary>
            /// InDistance is 0, so it means no flags are set. A flag test for it is always true.
            /// </summary>
            InDistance = 0,
            AtRoofEdge = 1,
            MinHeight = 2
        }

        /// <summary>
        /// The approach mode that depends on nothing: in distance.
        /// </summary>
        public const EModeFlags k_DefaultModeIndep = EModeFlags.InDistance;

        private EntityId m_sourceEntityId;

        private EntityId m_targetEntityId;

        // use target locator or vector target depending on setup
        private Locator m_targetLocator;

        private EModeFlags m_modeFlags;
        private float m_updateInterval;
        private EMovementSpeed m_speedType;
        private float m_speedValue;
        private float m_approachDistanceSqr;
        private float m_approachHeight;
        private EStartIdleAnimAfterTaskPolicy m_startIdleAnimAfterTaskPolicy;
        private bool m_retainPathOnCancel;

        /// <summary>
        /// Approach only does work while this is Running, and AttachApproachTarget sets it.
        /// </summary>
        private EStatus m_status = EStatus.Idle;

        private bool m_wasInParcour = false;

        private OffMeshLinkEntity m_ApproachedLink;

        private readonly NavMeshPath m_path;

        private readonly SimpleGameTimer m_updateTimer;

        // reserve memory for not perform allocations at runtime, use with care
        private static readonly NavMeshPath s_navMeshPath = new NavMeshPath();
        /// <summary>
        /// Shared by every instance, so only one approacher may use it at a time.
        /// </summary>
        private static readonly BBList<OffMeshLinkManager.OffMeshLinkOctreeEntry> s_offMeshLinkBuffer 
            = new BBList<OffMeshLinkManager.OffMeshLinkOctreeEntry>();

        public TargetApproacher()
        {
            m_path = new NavMeshPath();
            m_updateTimer = new SimpleGameTimer();
        }

        public EModeFlags ModeFlags
        {
            set { m_modeFlags = value; }
        }

        public float UpdateInterval
        {
            set { m_updateInterval = value; }
        }

        public EMovementSpeed SpeedType
        {
            set { m_speedType = value; }
        }

        public float SpeedValue
        {
            set { m_speedValue = value; }
        }

        public float ApproachDistanceSqr
        {
            set { m_approachDistanceSqr = value; }
        }

        public float ApproachHeight
        {
            set { m_approachHeight = value; }
        }

        public EStartIdleAnimAfterTaskPolicy StartIdleAnimAfterTaskPolicy
        {
            set { m_startIdleAnimAfterTaskPolicy = value; }
        }

        public bool RetainPathOnCancel
        {
            set { m_retainPathOnCancel = value; }
        }

        /// <summary>
        /// Configures the approacher to use target entity id (obstacle) as a target
        /// </summary>
        public void SetData(EntityId _source, EntityId _target, EMovementSpeed _speed, float _distanceSqr)
        {
            m_sourceEntityId = _source;
            m_targetEntityId = _target;
            // Clearing the locator makes the entity id the target in GetTargetWorldPosition.
            m_targetLocator = null;
            m_speedType = _speed;
            m_approachDistanceSqr = _distanceSqr;
        }

        public void SetData(EntityId _source, Vector3 _target, EMovementSpeed _speed, float _distanceSqr)
        {
            m_sourceEntityId = _source;
            m_targetEntityId = EntityId.InvalidId;
            // A fixed position is wrapped in a StaticTargetLocator, which GetTargetWorldPosition
            // checks first.
            m_targetLocator = new StaticTargetLocator { Position = _target, StopOrientFacingDirection = false };
            m_speedType = _speed;
            m_approachDistanceSqr = _distanceSqr;
        }

        public void SetData(EntityId _source, Locator _target, EMovementSpeed _speed, float _distanceSqr)
        {
            m_sourceEntityId = _source;
            m_targetEntityId = EntityId.InvalidId;
            m_targetLocator = _target;
            m_speedType = _speed;
            m_approachDistanceSqr = _distanceSqr;
        }

        public void SetData(EntityId _source, Vector3 _target, float _speedValue, float _distanceSqr)
        {
            m_sourceEntityId = _source;
            m_targetEntityId = EntityId.InvalidId;
            m_targetLocator = new StaticTargetLocator { Position = _target, StopOrientFacingDirection = false };
            // The speed type is set to invalid so that the numeric speed value applies instead.
            m_speedType = EMovementSpeed.Invalid_EMovementSpeed;
            m_speedValue = _speedValue;
            m_approachDistanceSqr = _distanceSqr;
        }

        /// <summary>
        /// Configures the approacher to use a target entity id (can be obstacle or entity with locators)
        /// </summary>
        public void SetTarget(EntityId _target)
        {
            m_targetEntityId = _target;
            m_targetLocator = null;
        }

        public void SetTarget(Vector3 _target)
        {
            m_targetEntityId = EntityId.InvalidId;
            m_targetLocator = new StaticTargetLocator { Position = _target, StopOrientFacingDirection = false };
        }

        public void SetTarget(Locator _target)
        {
            m_targetEntityId = EntityId.InvalidId;
            m_targetLocator = _target;
        }

        /// <summary>
        /// Performs next approach step, based on the update interval.
        /// Tries navmesh, off mesh links and parcours.
        /// </summary>
        public void Approach()
        {
            // Between timer ticks nothing is recomputed, unless the path is still empty. So the
            // first step after starting computes at once.
            if (m_status != EStatus.Running || (m_updateTimer.IsElapsed == false && m_path.corners.Length > 0))
            {
                return;
            }

            IEntity source = m_sourceEntityId.GetEntity();
            if (source == null)
            {
                // A missing source entity ends the approach as failed.
                m_status = EStatus.Failed;
                return;
            }

            Vector3 target;
            // While a path is being followed, its target takes precedence over the configured one.
            if (m_isFollowingPath)
            {
                target = m_followPath.Target;
            }
            else
            {
                GetTargetWorldPosition(out target, true);
            }

            Vector3 sourcePosition = source.Position;
            // Arrival compares squared distances. For example, an ApproachDistanceSqr of 4 means
            // within 2 units.
            if ((target - sourcePosition).sqrMagnitude <= m_approachDistanceSqr)
            {
                m_status = EStatus.Arrived;
                return;
            }

            // The path is recalculated into m_path on each step, and failing to find one ends the
            // approach as failed.
            if (!NavMesh.CalculatePath(sourcePosition, target, NavMesh.AllAreas, m_path))
            {
                m_status = EStatus.Failed;
                return;
            }

            // The timer restarts only after a successful recalculation.
            StartTimer();
        }

        /// <summary>
        /// Whether the target the approacher walks to is highlighted (formation debugging).
        /// </summary>
        public bool IsTargetHighlighted { private set; get; }

        /// <summary>
        /// The world position the approacher walks to: its locator's position, its target entity's, or the end of
        /// its current path; when sampling, the nearest point on the nav mesh.
        /// </summary>
        public void GetTargetWorldPosition(out Vector3 _position, bool _sample)
        {
            // Priority: static locator, then the locator's transform, then the target entity, then
            // the last path corner, and finally the origin.
            StaticTargetLocator staticLocator = m_targetLocator as StaticTargetLocator;
            if (staticLocator != null)
            {
                _position = staticLocator.Position;
            }
            else if (m_targetLocator != null && m_targetLocator.Position != null)
            {
                _position = m_targetLocator.Position.transform.position;
            }
            else if (m_targetEntityId.IsValid() && m_targetEntityId.GetEntity() != null)
            {
                _position = m_targetEntityId.GetEntity().Position;
            }
            else
            {
                Vector3[] corners = m_path.corners;
                // With an empty path and no target, the position is Vector3.zero.
                _position = corners.Length > 0 ? corners[corners.Length - 1] : Vector3.zero;
            }

            NavMeshHit hit;
            // When no nav mesh point lies within 1.5 units, the unsnapped position is kept.
            if (_sample && NavMesh.SamplePosition(_position, out hit, ApproachLinkDistance, NavMesh.AllAreas))
            {
                _position = hit.position;
            }
        }

        /// <summary>
        /// Turns the highlight of the approached target on or off.
        /// </summary>
        public void HighlightTargetTransform(bool _on)
        {
            IsTargetHighlighted = _on;
        }

        /// <summary>
        /// Starts approaching the end of the given path at the given speed; the update timer restarts when asked.
        /// </summary>
        public void AttachApproachTarget(NavMeshPath _path, EMovementSpeed _speed, bool _restartTimer)
        {
            // A null or empty path keeps the previous target but still sets the status to Running.
            Vector3[] corners = _path != null ? _path.corners : new Vector3[0];
            if (corners.Length > 0)
            {
                SetTarget(corners[corners.Length - 1]);
            }

            m_speedType = _speed;
            m_status = EStatus.Running;
            ActivationTurn = EventSystem.s_Turn;

            if (_restartTimer)
            {
                // Without a restart, the current timer keeps running.
                m_updateTimer.Start(m_updateInterval);
            }
        }

        /// <summary>
        /// Only the ids and the path are cleared. Status, locator and settings are kept.
        /// </summary>
        public void Reset()
        {
            m_sourceEntityId = EntityId.InvalidId;
            m_targetEntityId = EntityId.InvalidId;
            m_path.ClearCorners();
        }

        /// <summary>
        /// The logic turn at which the approach was last started.
        /// </summary>
        public int ActivationTurn { private set; get; }

        /// <summary>
        /// Catches up on the turns passed since the approach started: while running, performs the next approach step.
        /// </summary>
        public void Step(int _deltaTurns)
        {
            // A zero or negative delta does nothing. Approach itself still waits for the timer.
            if (_deltaTurns > 0 && m_status == EStatus.Running)
            {
                Approach();
            }
        }

        /// <summary>
        /// timer was reset externally (we cannot block from that place or detect it), re-check running here
        /// called as neccessary
        /// </summary>
        private void StartTimer()
        {
            // Only a running approach restarts the timer.
            if (m_status == EStatus.Running)
            {
                m_updateTimer.Start(m_updateInterval);
            }
        }

        private static void EnterParcour<TEntity, TStateMachine>(
            StateMachineBase<TEntity, TStateMachine> _mainStatemachine,
            AnimationController _animController)
            where TEntity : class, IGameEntity, IStateMachinesCarrier
            where TStateMachine : StateMachineBase<TEntity, TStateMachine>
        {
        }
    }
}
