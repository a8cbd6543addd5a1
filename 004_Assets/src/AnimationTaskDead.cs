/*
 * Declares the dead task on the idle layer, with no parameter template.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic;

public class AnimationTaskDead : AnimationTaskBase
{
    #region params
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Idle
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.Dead;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    private bool m_rootMotion;

    public override void OnUpdate()
    {
    }

    /// <summary>
    /// Overrides the base entry and exit without calling them, so no state is entered or exited
    /// through the base.
    /// </summary>
    public override void OnEnter()
    {
    }

    public override void OnExit(bool _isCanceled)
    {
    }
}
