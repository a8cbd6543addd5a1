using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class AnimationStateFollowPath : AnimationStateBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    public const float FacingDamping              = .2f;
    public const float MaxFacingAngle             = 5f;
    /// <summary>
    /// Distances in meters. StoppingDistanceSq expects them squared: 0.25 m gives 0.0625 and 0.75 m
    /// gives 0.5625.
    /// </summary>
    public const float WalkStoppingDistance       = 0.25f; // m
    public const float RunStoppingDistance        = 0.75f; // m
    public const float Acceleration               = 250;   // m/s2
    public const float AngularSpeed               = 1440f; // deg/s

    /// <summary>
    /// Speed slow down for npc turning. The direction change drives a circle (radius~2.5m) 
    /// around the current position. The slow-down is necessary to not cross the circle when turning asap.
    /// </summary>
    public static float TurnAroundMinSpeed       = (float)MissionConstants.BaseSpeedParkourLevel2Run*0.75f;

    /// <summary>
    /// The angle starts at TurnAroundMinSpeed to &lt; 120 deg. Up to 180 deg the speed decreases to MinSpeed
    /// </summary>
    public static float TurnAroundMinAngle       = 120f;

    /// <summary>
    /// Speed Limit. Up to this turn angle the speed will slow down linear to SpeedAtMaxTurnAngle
    /// </summary>
    public static float SpeedAtMaxTurnAngle     = (float)MissionConstants.BaseSpeedParkourLevel2Run*0.5f;

    public static float TurnAngleForMaxSlow     = (float)120;

    public static float FaceDirectionDamping    = 0.0f;

    /// <summary>
    /// An angle is exactly 0..5 deg. Full stop for started turn at slow speed is a cilcle around 2,5 m
    /// </summary>
    public static float SmallTurnMaxSpeed       = 2.25f;

    /// <summary>
    /// 0-5
    /// Between 0 and SmallTurnMinAngle the npc will stop immediatly.
    /// </summary>
    public static float SmallTurnMinAngle       = 0f;

    /// <summary>
    /// FacingTurnMinAngle up to SmallTurnMinAngle there is a big radius at low speed because there is not really an angle change.
    /// </summary>    
    public static float IdleTurnMinAngle        = 175f;

    /// <summary>
    /// From 5 - 20 deg. The angular speed is only FacingTurning so the direction change is smooth. The radius at low direction change is greater.
    /// </summary>
    public static float FacingTurnMinAngle      = 5f;

    /// <summary>
    /// The maximum speed which is allowed at the border of the navmesh-island. Going faster would mean leaving the navmesh.
    /// </summary>
    public static float SpeedAtNavMeshEdge      = 1f;

    /// <summary>
    /// If the distance to the edge is smaller than this, the slow-down of SpeedAtNavMeshEdge occurs.
    /// </summary>
    public static float NavMeshEdgeDistance     = 1f; // m

    private float m_inertia;
    private float m_avoidanceCorrectionFactor;
    private bool m_turning;
    private float m_turningMinTime;
    private NpcTurnDirection m_turnDirection;
    private float m_turnCorrectionAngle;
    private bool m_arrived;

    private bool                     m_enableFacing;
    private float                    m_stoppingDistanceSq;
    private bool                     m_resetMovementState;

    //------------------------------------------------------------------------------------------

    public bool EnableFacing
    {
        set { m_enableFacing = value; }
    }

    /// <summary>
    /// Squared distance in square meters, not a plain distance. See WalkStoppingDistance and
    /// RunStoppingDistance.
    /// </summary>
    public float StoppingDistanceSq
    {
        set { m_stoppingDistanceSq = value; }
    }

    public bool ResetMovementState
    {
        set { m_resetMovementState = value; }
    }

    //------------------------------------------------------------------------------------------

    public override void OnDrawGizmos()
    {
    }

    public override void OnEnter()
    {
        // The speed at entry is kept as inertia and written back in OnExit.
        m_inertia          = AnimationController.MovementControl.Speed;
        // Rotation and translation updates go off here. OnExit always turns them on again and does
        // not restore earlier values.
        AnimationController.MovementControl.UpdateRotation        = false;
        AnimationController.MovementControl.UpdateTranslation     = false;
    }

    public override void OnDispose()
    {
        // Dispose detaches any off-mesh link from the movement control.
        if ( AnimationController.MovementControl.OffMeshLink != null )
        {
            AnimationController.MovementControl.OffMeshLink = null;
        }
    }

    public override void OnUpdate()
    {
    }

    public override void OnExit( bool _isCanceled )
    {
        // The crouch pose is chosen before speed and flags are restored. Then the movement state
        // is told. MovementState must be a MovementStateBase, or the cast throws.
        SetCrouchIdleTypeIfNeeded();
        AnimationController.MovementControl.Speed        = m_inertia;
        AnimationController.MovementControl.UpdateRotation        = true;
        AnimationController.MovementControl.UpdateTranslation     = true;

        ((MovementStateBase)AnimationController.MovementControl.MovementState).NPCScriptedAnimationStopped( AnimationController );
    }

    private void SetCrouchIdleTypeIfNeeded()
    {
        // Only CrouchWalk becomes CrouchIdle, and only while the user allows crouching.
        if ( AnimationController.MovementControl.UserAllowedCrouching &&  (BasePose.Type == BasePoseType.CrouchWalk) )
        {
            AnimationController.MovementControl.SetNextBasePoseType(BasePoseType.CrouchIdle);
        }
    }
}
