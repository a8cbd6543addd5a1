using Assets.Scripts.Mission.Logic.Entities;
using ubiart.AnimationProperty;
using Assets.Scripts.Animation.Circuitry;
using UnityEngine.AI;
using UnityEngine;
using Assets.Scripts.Constants;


public class AnimationTaskHayStackExit : AnimationTaskHideoutExitBase
{
    #region params
    public static readonly new AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters {AnimationTaskType = sTaskType}
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.HayStackExit;

    public override void OnEnter()
    {
        base.OnEnter();
    }
}
