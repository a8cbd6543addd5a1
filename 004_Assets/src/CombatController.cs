/*
 * Unity component that runs combat for a mission through one static instance. Initialize creates a
 * GameObject carrying the component; Awake records it as Instance, OnDestroy clears that link, and
 * Release destroys the object. LoadMission and UnloadMission clear the participant lists and
 * player references and switch the static active flag on and off. The public fields are tuning
 * values set on the component, covering entering and leaving combat, enemy positioning and attack
 * distances, kill-token decay, parry, agent speeds, hit timing and debug switches. It also
 * implements IEntityRemovedFromListHandler, so it is told when an entity leaves a list it
 * observes.
 */
using System.Collections;
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using UnityEngine;
using SharedBaseLib.Core;

public class CombatController : MonoBehaviour, IEntityRemovedFromListHandler
{
    public float KillTokenDecayTime;

    public bool EnableAutoEnterCombat;

    public bool EnableAutoExitCombat;

    public float AutoEnterCombatDistance;

    public float AutoExitCombatDistance;

    public float PlayerMaxAttackDistance;

    public int MaxParticipantCount;

    public float EnemyPositioningSensitivity;

    public float EnemyMinAttackDistance;

    public float EnemyMaxAttackDistance;

    public float EnemyBestAttackDistance;

    public float EnemyVariationAttackDistance;

    public float EnemyCancelAttackThreshold;

    public float EnemySolutionDistance;

    public float EnemyAvoidanceRadius;

    public float EnemyAvoidanceDamping;

    public float EnemySurroundMaxRadius;

    public float EnemySurroundIgnoreAngle;

    public float EnemySurroundCoverAngle;

    public float EnemySurroundDamping;

    public float EnemyFinalDamping;

    public float EnemyFallbackDamping;

    public float EnemyFallbackFactorBase;

    public float EnemyFallbackDistance;

    public float EnemyStopParryDistance;

    public float MaxCouldNotReachTargetTime;

    public float MaxFullUpdateInterval;

    public float MaxTargetDistance;

    public float MaxTargetAngle;

    public bool EnableComboChangeTarget;

    public bool EnableKillTokenKill;

    public float KillTokenDecayDurationCombat;

    public float KillTokenDecayDurationNormal;

    public bool EnableEnemyAttack;

    public float EnemyBehaviourAllyFlagMaxAge;

    public AnimationCurve ParryStanceCurve;

    public float ParryStanceDuration;

    public bool ForceAttackAnimationId;

    public int AttackAnimationId;

    public bool ForceComboAnimationId;

    public int ComboAnimationId;

    public float SchedulerGlobalCooldown;

    public float AgentParrySpeed;

    public float AgentStrafeSpeed;

    public float AgentMoveSpeed;

    public float AgentAcceleration;

    public float AgentAngularSpeed;

    public bool EnableFollowAgent;

    public float FollowAgentDamping;

    public bool EnableSpeedBoost;

    public float SpeedBoostFactor;

    public float SpeedReduceFactor;

    public float SpeedBoostThresholdMax;

    public float SpeedBoostThresholdMin;

    public float StayOnNavMeshDamping;

    public float StrafeDistanceStart;

    public float StrafeDistanceStop;

    public float HitDistance;

    public float HitTimeOffset;

    public float HitCorrectionDamping;

    /// <summary>
    /// Maps an int key to an array of floats.
    /// </summary>
    public BBDictionary<int, float[]> HitDistanceOverride;

    public CombatUiData CombatUiData;

    public bool DebugPlayerImmortal;

    public bool DebugEnemiesImmortal;

    public bool DebugDisableCriticalDamage;

    public bool DebugShowInfo;

    /// <summary>
    /// A value of -1 means no participant has joined in any turn yet; LoadMission puts it back to
    /// -1.
    /// </summary>
    private int m_LastParticipantJoinedTurn = -1;

    private IParticipantCarrier m_LastJoinedParticipant;

    private readonly BBList<CombatParticipant> m_participantCache = new BBList<CombatParticipant>(16);

    private readonly BBList<CombatParticipant> m_participantRemove = new BBList<CombatParticipant>(16);

    private readonly BBList<CombatParticipant> m_participants = new BBList<CombatParticipant>(16);

    private bool m_finalKillCameraStarted;

    private EntityId m_finalKillTarget;

    /// <summary>
    /// Three states: -1 is unset, 0 is disallowed and 1 is allowed. The IsFleeingAllowed getter
    /// treats anything but 0 as allowed, so the unset -1 reads as true.
    /// </summary>
    private int m_isFleeingAllowed = -1;

    private bool m_isTurnUpdate;

    private int m_updateTurn;

    private Highlight m_activeHighlight;

    private NavMeshHit m_dummyHit;

    /// <summary>
    /// Two path objects created once per controller and kept for reuse.
    /// </summary>
    private readonly NavMeshPath m_pathPart1 = new NavMeshPath();

    private readonly NavMeshPath m_pathPart2 = new NavMeshPath();

    private float m_schedulerGlobalCooldownMultiplier;

    private float m_schedulerLastCooldownTime;

    private float m_minSeenGlobalFleeChanceMultiplier;

    /// <summary>
    /// Static, so Initialize can check for an existing object without an instance. Initialize
    /// creates it, and Release and OnDestroy null it again.
    /// </summary>
    private static GameObject m_GameObject;

    private readonly BBList<CombatParticipant> m_localCooldownCompleted = new BBList<CombatParticipant>(16);

    private CombatParticipant m_PlayerParticipant;

    /// <summary>
    /// Static flag written through IsActive; LoadMission sets it true and UnloadMission false.
    /// </summary>
    private static bool _IsActive;

    private EnterCombatMode _PlayerEnterCombatMode;

    private ExitCombatMode _PlayerExitCombatMode;

    private float _GlobalFleeChanceMultiplier;

    private float _GlobalAllyGotComboKilledTime;

    private float _GlobalAllyGotAttackedTime;

    private int _KillTokenCountRequired;

    private AudioCombatController _AudioController;

    /// <summary>
    /// Static link to the current controller, set in Awake and cleared in OnDestroy.
    /// </summary>
    private static CombatController m_Instance;

    public CombatParticipant PlayerParticipant
    {
        get { return m_PlayerParticipant; }
        set { m_PlayerParticipant = value; }
    }

    public static bool IsActive
    {
        set { _IsActive = value; }
    }

    public EnterCombatMode PlayerEnterCombatMode
    {
        set { _PlayerEnterCombatMode = value; }
    }

    public ExitCombatMode PlayerExitCombatMode
    {
        get { return _PlayerExitCombatMode; }
        set { _PlayerExitCombatMode = value; }
    }

    public float GlobalFleeChanceMultiplier
    {
        set { _GlobalFleeChanceMultiplier = value; }
    }

    public float GlobalAllyGotComboKilledTime
    {
        set { _GlobalAllyGotComboKilledTime = value; }
    }

    public float GlobalAllyGotAttackedTime
    {
        set { _GlobalAllyGotAttackedTime = value; }
    }

    public EntityId FinalKillTarget
    {
        set { m_finalKillTarget = value; }
    }

    public bool IsFleeingAllowed
    {
        // Worked example: after LoadMission the field is -1, so this returns true until something
        // sets false.
        get { return m_isFleeingAllowed != 0; }
        set { m_isFleeingAllowed = value ? 1 : 0; }
    }

    public int KillTokenCountRequired
    {
        set { _KillTokenCountRequired = value; }
    }

    public AudioCombatController AudioController
    {
        set { _AudioController = value; }
    }

    public Highlight ActiveHighlight
    {
        set { m_activeHighlight = value; }
    }

    /// <summary>
    /// Public setter as well; Awake assigns it, so the last component to wake becomes the instance.
    /// </summary>
    public static CombatController Instance
    {
        get { return CombatController.m_Instance; }
        set { CombatController.m_Instance = value; }
    }

    static CombatController()
    {
    }

    /// <summary>
    /// Creates the combat controller's object (once): its component becomes the instance.
    /// </summary>
    public static void Initialize()
    {
        // While the object exists, further calls create nothing, so at most one controller object
        // comes from here.
        if (m_GameObject == null)
        {
            m_GameObject = new GameObject("CombatController");
            // Unity runs Awake as the component is added, which sets Instance and stores this
            // object in m_GameObject.
            m_GameObject.AddComponent<CombatController>();
        }
    }

    /// <summary>
    /// Destroys the combat controller's object.
    /// </summary>
    public void Release()
    {
        // The field is nulled after Destroy, so a later Initialize can create a fresh object.
        if (m_GameObject != null)
        {
            Destroy(m_GameObject);
            m_GameObject = null;
        }
    }

    /// <summary>
    /// Readies combat for a new mission: no participant yet, combat active.
    /// </summary>
    public void LoadMission()
    {
        // All four participant lists are emptied, so nothing carries over from an earlier mission.
        m_participants.Clear();
        m_participantCache.Clear();
        m_participantRemove.Clear();
        m_localCooldownCompleted.Clear();
        m_PlayerParticipant = null;
        m_LastJoinedParticipant = null;
        // Unlike UnloadMission, loading also resets the join turn, the final-kill camera flag and
        // the fleeing setting, so leftovers from an earlier mission last only until the next load.
        m_LastParticipantJoinedTurn = -1;
        m_finalKillCameraStarted = false;
        m_isFleeingAllowed = -1;
        // IsActive is static, so this switches the flag for every caller, not just this instance.
        IsActive = true;
    }

    /// <summary>
    /// Ends the mission's combat: the participants leave, combat is inactive.
    /// </summary>
    public void UnloadMission()
    {
        m_participants.Clear();
        m_participantCache.Clear();
        m_participantRemove.Clear();
        m_localCooldownCompleted.Clear();
        m_PlayerParticipant = null;
        m_LastJoinedParticipant = null;
        // The lists are cleared here too, so no participant stays referenced between missions.
        IsActive = false;
    }

    private void Awake()
    {
        // Overwrites any previous instance and object link with this component.
        Instance = this;
        m_GameObject = gameObject;
    }

    private void OnDestroy()
    {
        // Only the current instance clears the static links, so destroying some other
        // CombatController leaves the active one registered.
        if (Instance == this)
        {
            Instance = null;
            m_GameObject = null;
        }
    }

    private void DetachParticipant(CombatParticipant _participant)
    {
    }

    public void EnterCombat()
    {
    }

    public void UpdateGlobalMultipliers()
    {
    }

    public void FrameUpdate()
    {
    }

    private void ScheduleFullUpdates()
    {
    }

    private void ScheduleAttacks()
    {
    }

    private void CloseEnemiesEnterCombat()
    {
    }

    /// <summary>
    /// Callback from IEntityRemovedFromListHandler; it receives the removed entity and its index in
    /// that list.
    /// </summary>
    public void OnEntityRemovedFromList(Assets.Scripts.Mission.Logic.IEntity _entity, int _idx)
    {
    }

    private void UpdateDesiredPositions()
    {
    }

    private void UpdateUndisturbedPosition(CombatParticipant _participant)
    {
    }

    private void UpdateSolvedPosition(CombatParticipant _participant)
    {
    }

    private void ExitCombat(ExitCombatMode _mode)
    {
    }

    private static void HandleCamouflage()
    {
    }

    private void OnCharacterExit(CombatParticipant _participant)
    {
    }

    public void PlayerWantsToFlee()
    {
    }

    public void EndLikeNothingHappened(ExitCombatMode _exitMode)
    {
    }

    public void UpdateFinalKillTarget(CombatParticipant _participant)
    {
    }

    public void TriggerFleeRoll(CombatParticipant _victim, float _fearFactor)
    {
    }
}
