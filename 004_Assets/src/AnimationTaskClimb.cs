using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Animation;

public class AnimationTaskClimb : AnimationTaskBase, IAnimation, IParcourAnimation, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public OffMeshLinkEntity OffMeshLink { get; set; }

        public Parameters()
            : base(sTaskType)
        {
        }
    }
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters()
    };
    #endregion

    public OffMeshLinkEntity OffMeshLinkEntity { private set; get; }
    public Vector3 Destination { private set; get; }
    public void OnParcourInputEvent(SolraDor.Messenger.ParcourInputEvent _event)
    {
    }

    public void OnParcourCancelEvent(SolraDor.Messenger.ParcourCancelEvent _event)
    {
    }

    public const AnimationTaskType sTaskType = AnimationTaskType.Climb;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// These tuning values are static, so one setting changes every climb task at once; any never
    /// assigned stay at 0 or false.
    /// </summary>
    public static float ClimbingSpeed;                      /// Speed clamp for distance loop
    public static float ClimbArmWidth;                      /// Radius of arm/hand zone
    public static float MaxPinDuration;                     /// If pin is anchored for more than this value stop matching
    public static float MinJumpDownDistanceFromWall;        /// Minimum distance between NPC and extremities for DowndPAnim
    public static float MaxJumpDownDistanceFromWall;        /// Maximum distance between NPC and extremities for DowndPAnim
    public static float MinBalconyHeightToFall;             /// Minimum height for the NPC to jump from occlusion balcony
    public static float TargetDistanceToWall;               /// Min distance between NPC and Wall in ClimbStart
    public static float MinOverhang;                        /// Minimum overhang value for ClimbStart
    public static Boolean AutoClimb;                        /// Test flag to start climb automatically on navigation/climb route event
    public static Boolean CompleteOnTaskEndEvent;           /// Test flag to close the matching with the m_MatchingCompleted flag rather than pin count
    public static float FallInitialVelocity;                /// DOWN/JUMPINGDOWN animation start with a velocity of X.
    public static float MaxSpeedAfterClimbing;
    public static float MaxPitch;                           /// Pitch animation max angle. In degrees
    public static float PitchMultiplier;                    /// WIP - Do not Use
    public static float PitchDamping;                       /// WIP - Do not Use
    public static float EdgeDistanceXDamping;                        /// Controls how fast the edge distanceX value is damped

    #region Global data
    private ClimbRoute m_climbRoute;                        /// The climbing route details move to class level because is required for events
    private ClimbRouteEntry m_targetEntry;                  /// Target entry to be used for matching
    private Boolean m_correctLandFacing = false;            /// Correct land alignment will be handled by climb task if true
                                                            /// Indicate direction of movement along route
    private eDirection m_climbDirection = eDirection.Invalid;
    #endregion Global data

    #region Matching status data
    /// Matching will start when IK tells that pin should be held in place
    private Boolean m_askMatch;
    private AvatarTarget m_matchBodyPart = AvatarTarget.LeftHand;
    private HumanBodyBones m_matchBone = HumanBodyBones.LeftHand;
    private static MatchTargetWeightMask s_weightMask = new MatchTargetWeightMask(Vector3.one, 0.0f);
    private bool m_catClimb;
    private Boolean m_freeHang;
    private float m_lastEdgeDistance;
    private Boolean m_climbStepCompleted = false;
    private Boolean m_climbRouteCompleted = false;
    private Boolean m_lastClimbRightHand = false;
    private Boolean m_climbCanceled = false;
    private Boolean m_balconyJumpDown;
    private float m_minAutoExitTime;
    private Boolean m_correctFacing = false;
    private List<AnimatorIK.PinData> m_pinData = new List<AnimatorIK.PinData>(); 
    private Boolean m_waitForIdlePose = false;          /// Wait for the pin hold state again to restart matching
    private Boolean m_hasStartedMatching = false;
    private SolraDor.Messenger.ParcourCancelEvent.ECancelType m_cancelType;

    private Boolean m_resetOverhang;
    
    private Boolean m_keepDistanceToWall;
    #endregion Matching status data

    #region Pitch management
    private float m_climbOverhang = 0;
    private float m_targetClimbOverhang = 0;
    private float m_pitchAngle;
    private float m_currentPitch;
    private float m_pitchEndTime;
    private float m_targetEdgeDistanceX;
    #endregion

    /// <summary> The animation state the character climbs in. </summary>
    public const string ClimbAnimName = "Climb";

    /// <summary> The share of the climb animation spent reaching the foot of the wall; the rest climbs it. </summary>
    public const float ClimbStartShare = 0.25f;

    private Vector3 m_approachStart;
    private Vector3 m_linkStart;

    /// <summary>
    /// The character climbs the off-mesh link: from where it stands to the link's start, then up to its end.
    /// </summary>
    public AnimationTaskClimb(Parameters _parameters)
        : base(_parameters)
    {
        OffMeshLinkEntity = _parameters.OffMeshLink;
        // The entity must hold an OffMeshLink with both start and end transforms set; otherwise
        // construction fails.
        OffMeshLink link = OffMeshLinkEntity.GetComponent<OffMeshLink>();
        // Both link ends are read once, at construction; moving the link afterwards does not
        // change this climb.
        m_linkStart = link.startTransform.position;
        Destination = link.endTransform.position;
        States.Add(new AnimationStateVanilla(ClimbAnimName));
    }

    public override void OnEnter()
    {
        base.OnEnter();
        // The approach starts from where the character stands when the task enters, not when it
        // was constructed.
        m_approachStart = AnimationController.transform.position;
        // Reset so a true value left from an earlier run cannot end the task on its first update.
        m_climbRouteCompleted = false;
        // Stopped before OnUpdate starts writing the character's position directly every frame.
        StopAgent();
    }

    public override void OnExit(bool _isCanceled)
    {
        base.OnExit(_isCanceled);
        // A normal exit places the character exactly on Destination, covering any gap the last
        // frame left; a canceled climb leaves it wherever it stopped.
        if (!_isCanceled)
        {
            PlaceCharacter(Destination);
        }
    }

    public override void OnDispose()
    {
    }

    #region Animator Events
    private void OnStateMachineEntered(object _sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }
    #endregion

    #region Debug
    public override void OnDrawGizmos()
    {
    }
    #endregion Debug

    #region Completion management
    /// <summary>
    /// Default path: cat routes succeed when the navmeshagent completes the route.
    ///               A NPC will fail all its climb tasks if he doesn't reach the end of the current cat route. 
    ///               The AnimationTaskClimb should notify the navmeshagent when it has completed the last climb step, setting autotraverse off in the case of cat routes.
    ///               The heuristic to do so is that its target ClimbRouteEntry :
    ///                       - Type is negative (which means it's the end of a specific cat type climb route)
    ///                       - Type and Target ClimbRoute is the same as the navmeshagent next route.
    ///               AnimationTaskClimb should also handle the destination.
    /// </summary>
    public void CheckIsFinished()
    {
        // Exit is taken only once the route is marked completed; until then the call does nothing.
        if (m_climbRouteCompleted)
        {
            Exit();
        }
    }

    /// <summary>
    /// Get current state machine, check CurrentStateIndex and then IsFinished for Dune.
    /// </summary>
    /// <param name="stateMachine"></param>
    public void CheckIsFinished(AnimatorStateMachineStatic.StateMachine _stateMachine)
    {
    }
    #endregion Completion management

    /// <summary>
    /// The character moves with the climb animation: to the foot of the link, then up to its end, facing the wall;
    /// the task ends when the route is completed.
    /// </summary>
    public override void OnUpdate()
    {
        // Clamping keeps the position on the path: a normalized time of 1.3 counts as 1, so the
        // character never passes Destination and the completion check below can fire.
        float progress = Mathf.Clamp01(StateNormalizedTime);
        Transform character = AnimationController.transform;
        character.position = CrossingPosition(m_approachStart, m_linkStart, Destination, ClimbStartShare, progress);
        // The character faces along the link from its start to its end during the whole task,
        // including the approach to the wall.
        TurnTowards(character, Destination - m_linkStart);
        // Recomputed every update, so completion depends only on the current animation time.
        m_climbRouteCompleted = progress >= 1.0f;
        // The task ends on the same update that first reaches full progress.
        CheckIsFinished();
    }

    /// <summary>
    /// Animation state machine flag is set and NPC can jump down
    /// WARNING : Does not work as expected with freehang and climb out
    /// </summary>
    public void JumpDown()
    {
    }
    #region Matching management
    /// <summary>
    /// Try to start a climb step.
    /// </summary>
    private void TryStartClimbStep()
    {
    }

    /// <summary>
    /// Try to start a match.
    /// </summary>
    private void TryStartMatching()
    {
    }

    private void StartClimbStep()
    {
    }

    private void CompleteClimStep()
    {
    }
    #endregion Matching management
}
