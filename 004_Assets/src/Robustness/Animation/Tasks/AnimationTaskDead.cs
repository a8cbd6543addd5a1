using ubiart.AnimationProperty;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Players;
using Assets.Scripts.Misc.Extension;
using Assets.Scripts.Animation.Circuitry;
using Assets.Scripts.Animation.Players;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Utilities;
using Mission.Logic.Entities.AI.Behaviours;
using Mission.TrackedEvents.Events;

public class AnimationTaskDead : AnimationTaskBase
{
    #region params
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Idle
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.Dead;

    private bool m_rootMotion;

    public override void OnUpdate()
    {
    }

    public override void OnEnter()
    {
    }

    public override void OnExit(bool _isCanceled)
    {
    }
}
