/*
 * Animation task for the instigator of a stealth assassination, with task type
 * AssassinateStealthInstigator. Its fields hold the target and instigator, the target's animation
 * controller and a camera controller. They also hold a slerp progress with a fixed 0.2 s duration,
 * an aimed distance, a start time, and flags for initiation and for the target's reaction. Target
 * and Instigator can only be set from inside the class. A nested Parameters class takes both
 * objects through write-only setters. Animator events are never consumed.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class AnimationTaskAssassinateStealthInstigator : AnimationTaskBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    public const AnimationTaskType sTaskType = AnimationTaskType.AssassinateStealthInstigator;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// A constant here, unlike the per-instance slerp duration fields in the two target tasks.
    /// </summary>
    private const float SlerpDurationSec = 0.2f;

    private GameObject m_Target;
    private GameObject m_Instigator;
    private float m_slerpCurrent;
    private AnimationController.Direction m_targetDir;
    private bool m_initiated;
    private float m_aimedDistance;
    private bool m_targetReactionStarted;
    private AnimationController m_animationControllerTarget;

    /// <summary>
    /// Static, so every instance shares the one Properties object built from sTaskType.
    /// </summary>
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties( sTaskType );

    private AcierCameraController m_cameraController;
    private float startTime;

    public GameObject Target
    {
        private set { m_Target = value; }
        get { return m_Target; }
    }

    public GameObject Instigator
    {
        private set { m_Instigator = value; }
        get { return m_Instigator; }
    }

    //------------------------------------------------------------------------

    private void OnStateMachineEntered(object _sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }

    private void OnStateMachineExited(object _sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }

    public override void OnEnter()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnDrawGizmos()
    {
    }

    public override void OnDispose()
    {
    }

    private void OnTargetReactionStarted()
    {
    }

    /// <summary>
    /// Handler shape for camera state events from the camera controller.
    /// </summary>
    private void OnCameraStateStarted(object _sender, AcierCameraController.CameraStateEventArgs _args)
    {
    }

    //--------------------------------------------------------------------------------

    public class Parameters : AnimationTaskParameters
    {
        private GameObject m_Instigator = null;
        private GameObject m_Target = null;

        public GameObject Instigator
        {
            set { m_Instigator = value; }
        }

        public GameObject Target
        {
            set { m_Target = value; }
        }
    }
}
