using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class AnimationTaskBenchKillTarget : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public Bench Bench { get; set; }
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

    public const AnimationTaskType sTaskType = AnimationTaskType.BenchKillTarget;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    private GameObject m_Instigator;

    /// <summary> The animation state the target lies in once killed. </summary>
    public const string DeathAnimName = "Death";

    /// <summary>
    /// The target reacts to the assassin coming from the bench and dies.
    /// </summary>
    public AnimationTaskBenchKillTarget(Parameters _parameters)
        : base(_parameters)
    {
        m_Instigator = _parameters.Instigator;
        // The reaction state is named "BenchKillTarget_" plus the Direction enum's name; the
        // animator needs a matching state for each direction used.
        States.Add(new AnimationStateVanilla("BenchKillTarget_" + _parameters.Direction));
    }

    /// <summary>
    /// The target turns to the assassin while its reaction runs; the task ends with it.
    /// </summary>
    public override void OnUpdate()
    {
        // The facing is recomputed every frame from the instigator's current position, so the
        // target keeps turning if the assassin moves; m_Instigator must not be null.
        TurnTowards(AnimationController.transform, m_Instigator.transform.position - AnimationController.transform.position);
        // A normalized time of 1 means one full play of the reaction state has finished; the task
        // exits on that same update.
        if (StateNormalizedTime >= 1f)
        {
            Exit();
        }
    }

    /// <summary>
    /// The killed target lies dead.
    /// </summary>
    public override void OnExit(bool _isCanceled)
    {
        base.OnExit(_isCanceled);
        // Only an uncompleted (canceled) task skips the death state, so a target whose kill is
        // canceled is left in whatever state the base exit leaves it.
        if (!_isCanceled)
        {
            // The name must match an animator state, or no death pose is played.
            CrossFade(DeathAnimName);
        }
    }

    private void OnStateMachineEntered(object _sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {

    }
    private void OnStateEntered(object sender, AnimatorStateMachine.StateEventArgs _event)
    {
    }

    private AcierCameraController m_cameraController;

    #region AnimToCamEvents

    private void OnCameraStateStarted(object _sender, AcierCameraController.CameraStateEventArgs _args)
    {
    }

    public override void OnDispose()
    {
    }

    #endregion AnimToCamEvents
}
