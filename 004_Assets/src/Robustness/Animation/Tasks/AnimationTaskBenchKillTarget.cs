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
