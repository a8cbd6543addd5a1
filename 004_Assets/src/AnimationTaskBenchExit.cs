/*
 * Declares the bench-exit task. Its parameters give the destination the character heads to after
 * the bench and whether it starts running. Its properties put it on the default layer.
 */
using UnityEngine;

public class AnimationTaskBenchExit : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public bool StartRunning { get; set; }
        public Vector3 Destination { get; set; }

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

    public const AnimationTaskType sTaskType = AnimationTaskType.BenchExit;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    private bool m_startRunning;
    public bool StartRunning
    {
        get { return m_startRunning; }
        private set { m_startRunning = value; }
    }

    /// <summary>
    /// Overrides the base entry without calling base.OnEnter, so no animation state is entered
    /// through the base for this task.
    /// </summary>
    public override void OnEnter()
    {

    }

    private void OnStateMachineExited(object _sender, AnimatorStateMachine.StateMachineEventArgs _event)
    {

    }

    public override void OnUpdate()
    {

    }

    public override void OnDispose()
    {
    }
}
