using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using AcierProtocol;
using SharedDataLib.Mission;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedDataLib.Mission.Enums;
using Assets.Scripts.Mission.Motion.WithoutAgent;
using Assets.Scripts.Mission.Motion;
using UnityEngine;
using Assets.Scripts.Mission.AI.Formations;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class Patrol : TurnUpdateableComponent, IIconPositionCarrier, ICheckedGameEntity
    {
        #region Waypoint

        public class Waypoint
        {
            public Waypoint()
            {
            }

            public Waypoint(MissionWaypoint _waypoint)
            {
                Data = _waypoint.Data;
            }

            public Waypoint(Vector3 _position, Quaternion _rotation)
            {
                Position = _position;
                Rotation = _rotation;
            }

            private Vector3 m_position;
            private Quaternion m_rotation = Quaternion.identity;
            private MissionWaypointData m_data;

            public Vector3 Position { set { m_position = value; } get { return m_position; } }

            public Quaternion Rotation { set { m_rotation = value; } get { return m_rotation; } }

            public MissionWaypointData Data
            {
                get
                {
                    return m_data;
                }
                private set
                {
                    m_data = value;
                    // Null data leaves Position and Rotation as they were.
                    if (value != null)
                    {
                        Position = new Vector3(value.X, value.Y, value.Z);
                        // Yaw only. The waypoint's rotation in degrees is converted to radians for
                        // Quaternion.EulerRotation, e.g. 90 becomes about 1.571.
                        Rotation = Quaternion.EulerRotation(0, ((float)value.Rotation * Mathf.Deg2Rad), 0);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// What the patrol does in the current frame
        /// </summary>
        public enum State
        {
            Walking,
            Standing,
            Encircling,
            BeingEncircled
        }

        private const int FollowAttachedIntervalTurns = 1;
        private const int FollowNotAttachedIntervalTurns = 9;
        private const int IdleAttachedIntervalTurns = 11;
        private const int IdleNotAttachedIntervalTurns = 19;
        private const int MaxApproacherUpdateIterations = 6;

        // serialized definition
        private int m_TurnUpdateIntervalTurns;

        private readonly SimpleGameTimer m_idleTimer;

        private readonly BBList<Waypoint> m_mainRoute;
        private readonly BBList<Waypoint> m_sidetrack;

        private bool m_sidetrackApproachMovingTarget;
        private bool m_sidetrackHidingEntityShouldExit;
        private int m_sidetrackTimeout;

        private BBList<Waypoint> m_currentRoute;
        private int m_currentWaypointIndex;
        private int m_lastWaypointIndex;
        private int m_oldCurrentWaypointIndex;
        private int m_oldLastWaypointIndex;
        private int m_currentDirection; // always up or down the route (for intuitive debug view only)

        private bool m_forceReassignPositionIndices;
        private int m_lastMemberCount;

        private EFormationIterationType m_formationIterationType;
        private bool m_membersShouldUpdate;

        private bool m_triggerReloadRoute;
        private bool m_triggerEvaluateWaypoint;
        private ERouteIterationStart m_reloadIterationStart;

        private bool m_sidetrackByShouldLeave;

        private PatrolTargetApproacher m_approacher;
        private IFormation m_formation;
        private bool m_idles;
        private bool m_hasAttachedMembers;

        #region Get/Set
        public PatrolTargetApproacher Approacher
        {
            private set
            {
            }
            get
            {
                return m_approacher;
            }
        }

        public IFormation Formation { private set {  }
            get {
                return m_formation;
            }
        }

        private MissionNpcFormation m_missionData;

        public MissionNpcFormation MissionData { private set { m_missionData = value; }
            get {
                return m_missionData;
            }
        }

        public bool Idles { private set {  }
            get {
                return m_idles;
            }
        }

        public bool HasAttachedMembers { private set {  }
            get {
                return m_hasAttachedMembers;
            }
        }

        private int CurrentWaypointIndex { set { m_currentWaypointIndex = value; } get { return m_currentWaypointIndex; } }

        private Vector3 m_position;
        private Quaternion m_rotation = Quaternion.identity;

        public Vector3 Position { private set { m_position = value; } get { return m_position; } }

        public Quaternion Rotation { private set { m_rotation = value; } get { return m_rotation; } }

        /// <summary>
        /// The position of the waypoint the patrol is at or heads to
        /// </summary>
        public Vector3 CurrentWaypoint
        {
            get { return GetWaypointPosition(m_currentWaypointIndex); }
        }

        /// <summary>
        /// The position of the waypoint after the current one, in the route's current direction
        /// </summary>
        public Vector3 NextWaypoint
        {
            // A direction of 0 counts as up. The index wraps, so with 4 waypoints at index 3 going
            // up this gives waypoint 0, even on a back-and-forth route.
            get { return GetWaypointPosition(m_currentWaypointIndex + (m_currentDirection < 0 ? -1 : 1)); }
        }

        /// <summary>
        /// Whether the patrol walks its route down (from the last waypoint to the first)
        /// </summary>
        public bool LeftToRight
        {
            get { return m_currentDirection < 0; }
        }

        public State CurrentFrameState { get; set; }

        public State NextState { get; set; }

        private Vector3 GetWaypointPosition(int _index)
        {
            if (m_currentRoute == null || m_currentRoute.Count == 0)
            {
                return Vector3.zero;
            }
            int count = m_currentRoute.Count;
            // C# % keeps the sign of the dividend, so the second modulo folds negatives into
            // range: with 4 waypoints, -1 gives (-1 + 4) % 4 = 3.
            return m_currentRoute[((_index % count) + count) % count].Position;
        }

        public BBList<Waypoint> CurrentRoute { private set {  }
            get {
                return m_currentRoute;
            }
        }

        #endregion

        private float m_unusedFrameTime;

        public Patrol()
        {
            m_mainRoute = new BBList<Waypoint>();
            m_sidetrack = new BBList<Waypoint>();
            // The current route starts as the main route, so it is not null after construction.
            m_currentRoute = m_mainRoute;
        }

        /// <summary>
        /// The positions of the main route's waypoints
        /// </summary>
        public System.Collections.Generic.List<Vector3> Waypoints
        {
            get
            {
                // A fresh copy of positions, so changing the list does not move any waypoint.
                var positions = new System.Collections.Generic.List<Vector3>(m_mainRoute.Count);
                foreach (Waypoint waypoint in m_mainRoute)
                {
                    positions.Add(waypoint.Position);
                }
                return positions;
            }
        }

        /// <summary>
        /// Frame update of a patrol run outside the logic's turns (a debug behaviour): runs a turn update for the turns
        /// the frames add up to.
        /// </summary>
        public void OnUpdate(float _deltaTime)
        {
            m_unusedFrameTime += _deltaTime;
            // Leftover time carries over between frames. If TurnDuration were 0.1, a 0.25 frame
            // runs 2 turns and keeps 0.05. A following 0.3 frame then makes 0.35 and runs 3 turns.
            int turns = (int)(m_unusedFrameTime / LogicMain.TurnDuration);
            if (turns > 0)
            {
                m_unusedFrameTime -= turns * LogicMain.TurnDuration;
                DoTurnUpdate(turns);
            }
        }

        /// <summary>
        /// The patrol of a formation of the mission: it walks the route of the waypoints under the formation, in the
        /// formation's iteration type and direction, from its first waypoint on.
        /// </summary>
        public void Initialize(MissionNpcFormation _formation)
        {
            MissionData = _formation;
            MissionNpcFormationData data = _formation.Data;
            // Without formation data the patrol goes back and forth, upwards.
            m_formationIterationType = data != null ? data.IterationType : EFormationIterationType.BackAndForth;
            // Only an explicit Down direction walks the route downwards.
            m_currentDirection = data != null && data.IterationDirection == EFormationIterationDirection.Down ? -1 : 1;
            // The route is loaded before the warp below, so the patrol starts on the clamped
            // current waypoint (index 0 on a fresh patrol).
            ReloadMainRoute();

            // the NPCs spawned under the formation are its members
            MissionNpcSpawn[] memberSpawns = _formation.GetComponentsInChildren<MissionNpcSpawn>(true);
            m_formation = new FormationCircle();
            // Capacity is at least the number of spawns, even when the definition's MaxCount is
            // lower.
            m_formation.MaxCount = Mathf.Max(memberSpawns.Length, _formation.Definition != null ? _formation.Definition.MaxCount : 0);
            m_formation.Init(EntityId.InvalidId, _formation.Definition != null ? _formation.Definition.MaxExtend : 0.0f, _formation.Definition != null ? _formation.Definition.MaxRandomDeviation : 0.0f, data != null && data.FixedLeaderSlot);
            foreach (MissionNpcSpawn memberSpawn in memberSpawns)
            {
                // Spawns without a game entity still count toward MaxCount but are not added.
                if (memberSpawn.GameEntity != null)
                {
                    m_formation.Add(memberSpawn.GameEntity.Id);
                }
            }

            WarpPatrolAndMembers();
            PatrolManager.Register(this);
        }

        public void TriggerReloadMainRoute(EFormationIterationType _newIterationType, ERouteIterationStart _newRouteIterationStart)
        {
            // Only flags the reload; it happens at the start of the next turn update. The overload
            // without arguments keeps the previous iteration type and start.
            m_formationIterationType = _newIterationType;
            m_reloadIterationStart = _newRouteIterationStart;
            m_triggerReloadRoute = true;
        }

        public void TriggerReloadMainRoute()
        {
            m_triggerReloadRoute = true;
        }

        public override void OnRegistered()
        {
            PatrolManager.Register(this);
        }

        /// <summary>
        /// The patrol walks to its current waypoint; there it stands for the waypoint's idle time, then heads for the
        /// next one of its route.
        /// </summary>
        public override void DoTurnUpdate(int _deltaTurns)
        {
            if (m_triggerReloadRoute)
            {
                // The flag is cleared first, so the reload runs once per request.
                m_triggerReloadRoute = false;
                ReloadMainRoute();
                if (m_reloadIterationStart == ERouteIterationStart.Nearest)
                {
                    // Nearest retargets by distance from the current position. Otherwise the
                    // clamped index from ReloadMainRoute stands.
                    SetNearestWaypointAsTarget(0);
                }
            }
            // With no waypoints nothing moves and the frame state is not advanced.
            if (m_currentRoute == null || m_currentRoute.Count == 0)
            {
                return;
            }
            float deltaTime = _deltaTurns * LogicMain.TurnDuration;
            // CurrentFrameState lags one turn update behind: a state set below becomes current on
            // the next update.
            CurrentFrameState = NextState;
            if (m_idles)
            {
                m_idleTimeLeft -= deltaTime;
                // The idle countdown is still running, so the patrol stays put this update.
                if (m_idleTimeLeft > 0.0f)
                {
                    return;
                }
                m_idles = false;
                // Once idle time runs out, the next waypoint is chosen and the patrol moves in
                // this same update. Overrun idle time is not carried over.
                EvaluateCurrentWaypoint();
            }

            Vector3 target = CurrentWaypoint;
            Vector3 toTarget = target - Position;
            float step = m_speed * deltaTime;
            // Snapping avoids overshooting the waypoint. At 1.5 m/s and 0.2 s, step is 0.3, so a
            // waypoint 0.25 away is reached this update.
            if (toTarget.magnitude <= step)
            {
                Position = target;
                Waypoint waypoint = m_currentRoute[m_currentWaypointIndex];
                // The patrol keeps its facing unless the waypoint asks for its own rotation.
                Rotation = waypoint.Data != null && waypoint.Data.RotationType == ERotationAtWaypoint.RotationOfWaypoint ? waypoint.Rotation : Rotation;
                // A waypoint without data has no idle time, so the next update already heads for
                // the next waypoint.
                m_idleTimeLeft = waypoint.Data != null ? waypoint.Data.IdleTime : 0.0f;
                m_idles = true;
                NextState = State.Standing;
            }
            else
            {
                Position += toTarget.normalized * step;
                // Height is dropped so the patrol turns only about the vertical axis.
                Rotation = Quaternion.LookRotation(new Vector3(toTarget.x, 0.0f, toTarget.z));
                NextState = State.Walking;
            }
            // Without a GameObject the logic position still advances; only the transform sync is
            // skipped.
            if (Transform != null)
            {
                Transform.position = Position;
                Transform.rotation = Rotation;
            }
        }

        /// <summary> The seconds the patrol still stands at its waypoint. </summary>
        private float m_idleTimeLeft;

        /// <summary> How fast the patrol walks its route (metres per second). </summary>
        private float m_speed = MovementSpeedUtil.MovementSpeedToFloat(EMovementSpeed.Walk);

        /// <summary> The index of the waypoint the patrol is at or heads to. </summary>
        public int CurrentWaypointIndexOnRoute
        {
            get { return m_currentWaypointIndex; }
        }

        public void StartSidetrack(Vector3 _target, bool _sidetrackApproachMovingTarget, bool _hidingEntityShouldExit = true, int _timeout = -1, bool _warpTarget = false)
        {
        }

        public void StopSidetrack()
        {
        }

        public override void OnActivate()
        {
        }

        private void Despawn()
        {
        }

        /// <summary>
        /// Warps the patrol and members to the current waypoint
        /// </summary>
        private void WarpPatrolAndMembers()
        {
            Position = CurrentWaypoint;
            if (Transform != null)
            {
                Transform.position = Position;
            }
        }

        /// <summary>
        /// The main route is the waypoints under the formation, in their order.
        /// </summary>
        private void ReloadMainRoute()
        {
            m_mainRoute.Clear();
            if (m_missionData != null)
            {
                foreach (MissionWaypoint waypoint in m_missionData.GetComponentsInChildren<MissionWaypoint>(true))
                {
                    // Waypoints without data take their transform's position and rotation instead.
                    m_mainRoute.Add(waypoint.Data != null ? new Waypoint(waypoint) : new Waypoint(waypoint.transform.position, waypoint.transform.rotation));
                }
            }
            m_currentRoute = m_mainRoute;
            // Keeps the index valid after the route shrinks. An empty route gives 0.
            m_currentWaypointIndex = Mathf.Clamp(m_currentWaypointIndex, 0, Mathf.Max(0, m_mainRoute.Count - 1));
        }

        /// <summary>
        /// The patrol has stood at its waypoint: it heads for the next one, as its iteration type walks the route.
        /// </summary>
        private void EvaluateCurrentWaypoint()
        {
            // Records where the patrol stood before the index moves on.
            m_lastWaypointIndex = m_currentWaypointIndex;
            if (m_formationIterationType == EFormationIterationType.BackAndForth)
            {
                UpdateBackAndForth();
            }
            else
            {
                UpdateCirceling();
            }
        }

        private void SetNearestWaypointAsTarget(int _startIndex)
        {
            float nearest = float.MaxValue;
            // Waypoints before _startIndex are ignored. The strict comparison keeps the lower
            // index on ties, and an empty range leaves the index unchanged.
            for (int i = _startIndex; i < m_currentRoute.Count; ++i)
            {
                // Squared distance ranks the same as distance, without a square root.
                float distance = (m_currentRoute[i].Position - Position).sqrMagnitude;
                if (distance < nearest)
                {
                    nearest = distance;
                    m_currentWaypointIndex = i;
                }
            }
        }

        /// <summary> Up the route to its end, then back down to its start, and so on. </summary>
        private void UpdateBackAndForth()
        {
            // With fewer than two waypoints there is nowhere to go, so the index stays.
            if (m_currentRoute.Count < 2)
            {
                return;
            }
            int next = m_currentWaypointIndex + m_currentDirection;
            if (next < 0 || next >= m_currentRoute.Count)
            {
                // The direction reverses at either end: with 3 waypoints at index 2 going up, 3 is
                // out of range, so the patrol turns and heads for 1.
                m_currentDirection = -m_currentDirection;
                next = m_currentWaypointIndex + m_currentDirection;
            }
            m_currentWaypointIndex = next;
        }

        /// <summary> Round the route: after its last waypoint comes its first. </summary>
        private void UpdateCirceling()
        {
            int count = m_currentRoute.Count;
            // Only reached after DoTurnUpdate has checked for an empty route, so count is not
            // zero. With 4 waypoints, 3 going up gives 0 and 0 going down gives 3.
            m_currentWaypointIndex = ((m_currentWaypointIndex + m_currentDirection) % count + count) % count;
        }

        private void CalcNumberTurnsBetweenUpdates(bool _idles, bool _hasAttachedMembers)
        {
        }

        private void UpdateReferenceSpeed()
        {
        }

        #region Seduction (the courtesans' patrol, PatrolSeduce)

        /// <summary>
        /// How near a target the patrol stops; relaxed while it approaches someone to seduce.
        /// </summary>
        private const float DefaultStopRadius = 1.5f;
        private const float RelaxedStopRadius = 3f;

        /// <summary>
        /// Starts at the default radius; RegisterRelaxedStopRadius and RessetStopRadius switch
        /// between the two.
        /// </summary>
        private float m_stopRadius = DefaultStopRadius;

        /// <summary>
        /// Whether the patrol has already been to one of its visitors.
        /// </summary>
        public bool HasVisitorFromHistory { get; set; }

        /// <summary>
        /// The entities the patrol went to, in order.
        /// </summary>
        public BBList<EntityId> VisitorHistory { get; } = new BBList<EntityId>();

        /// <summary>
        /// The members of the patrol's formation.
        /// </summary>
        public Entourage Entatourage
        {
            // A new Entourage on every read, and null while there is no formation.
            get { return m_formation != null ? new Entourage(m_formation) : null; }
        }

        public Transform Transform
        {
            get { return GameObject != null ? GameObject.transform : null; }
        }

        /// <summary>
        /// A patrol is dead once its entity is gone.
        /// </summary>
        public bool IsDead
        {
            // A patrol with no entity at all also counts as dead.
            get { return Entity == null || !Entity.IsValid; }
        }

        public void RegisterRelaxedStopRadius()
        {
            m_stopRadius = RelaxedStopRadius;
        }

        public void RessetStopRadius()
        {
            m_stopRadius = DefaultStopRadius;
        }

        public bool ContainsPointInStopRadius(Vector3 _point)
        {
            // Inclusive and squared: with the default 1.5, a point counts when its squared
            // distance is at most 2.25.
            return (_point - Position).sqrMagnitude <= m_stopRadius * m_stopRadius;
        }

        /// <summary>
        /// Leaves the route for <paramref name="_target"/>.
        /// </summary>
        public void Move(Vector3 _target)
        {
            // Clearing the idle flag makes the next turn update move instead of counting down idle
            // time.
            m_idles = false;
            StartSidetrack(_target, false);
        }

        /// <summary>
        /// Stops where the patrol is and stands.
        /// </summary>
        public void StopAndIdle()
        {
            StopSidetrack();
            m_idles = true;
            // Infinite idle time never runs out, so the patrol stands until something clears
            // m_idles, as Move does.
            m_idleTimeLeft = float.PositiveInfinity;
            NextState = State.Standing;
        }

        #endregion
    }
}
