/*
 * Plays the assassin's side of a kill from a bench. The constructor queues one animation state
 * chosen by the attack direction. OnEnter lets the base enter that state, then records where the
 * assassin stands and where it will strike. Each OnUpdate moves the assassin along that line in
 * step with the animation and ends the task once the animation has run through. OnEnter must run
 * before OnUpdate, which reads the stored positions.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using Assets.Scripts.Misc;

public class AnimationTaskBenchKillInstigator : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public GameObject Instigator { get; set; }
        public GameObject Target { get; set; }
        public float DistanceToTarget { get; set; }
        public float DistanceToTargetNormalized { get; set; }
        public AnimationController.Direction Direction { get; set; }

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

    public const AnimationTaskType sTaskType = AnimationTaskType.BenchKillInstigator;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    private GameEntity m_targetEntity;

    public GameObject Target
    {
        private set;
        get;
    }

    public GameObject Instigator
    {
        private set;
        get;
    }

    private AcierCameraController m_cameraController;

    /// <summary> How far from its target the assassin strikes. </summary>
    public const float StrikeDistance = 0.8f;

    private Vector3 m_start;
    private Vector3 m_strikePosition;

    /// <summary>
    /// The assassin leaves the bench towards the target and strikes it: the kill animation of the target's direction.
    /// </summary>
    public AnimationTaskBenchKillInstigator(Parameters _parameters)
        : base(_parameters)
    {
        Instigator = _parameters.Instigator;
        Target = _parameters.Target;
        // The state name ends with the direction's enum name, so each direction plays its own kill
        // animation.
        States.Add(new AnimationStateVanilla("BenchKill_" + _parameters.Direction));
    }

    public override void OnEnter()
    {
        base.OnEnter();
        m_start = Instigator.transform.position;
        // Example: with the assassin at (0,0,0) and the target at (3,0,4), the horizontal distance
        // is 5, so the strike point lies 0.8 back along the line, at (2.52,0,3.36). If the
        // assassin is already within 0.8, it strikes from where it stands.
        m_strikePosition = StrikePosition(m_start, Target.transform.position, StrikeDistance);
    }

    /// <summary>
    /// The assassin moves to the target as the animation runs, facing it; the task ends with the animation.
    /// </summary>
    public override void OnUpdate()
    {
        // With no animator the normalized time reads as 1, so the assassin jumps to the strike
        // point and the task ends on the first update.
        if (ApproachTarget(Instigator, Target, m_start, m_strikePosition))
        {
            Exit();
        }
    }

    private void OnStateMachineExited(object _sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {
    }

    #region AnimToCamEvents

    public override void OnDispose()
    {
    }

    #endregion AnimToCamEvents

    public override void OnExit(bool _isCanceled)
    {
        base.OnExit(_isCanceled);
        // Only a completed kill snaps the assassin to the strike point; a cancelled one leaves it
        // wherever the approach stopped.
        if (!_isCanceled)
        {
            Instigator.transform.position = m_strikePosition;
        }
    }

    private void OnCameraStateStarted(object _sender, AcierCameraController.CameraStateEventArgs _args)
    {
    }
}
