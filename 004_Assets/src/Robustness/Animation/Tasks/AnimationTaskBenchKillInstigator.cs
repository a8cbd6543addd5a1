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
    }

    private void OnCameraStateStarted(object _sender, AcierCameraController.CameraStateEventArgs _args)
    {
    }
}
