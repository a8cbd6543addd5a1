using Assets.Scripts.Mission.Logic.Entities;
using ubiart.AnimationProperty;
using Assets.Scripts.Constants;
using Assets.Scripts.Animation.Circuitry;
using UnityEngine;


public class AnimationTaskHayStackKillTarget : AnimationTaskHideoutKillTargetBase
{
    #region params
    public static readonly new AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters {AnimationTaskType = sTaskType}
    };
    #endregion
}
