using Assets.Scripts.Mission.Logic.Entities;
using ubiart.AnimationProperty;
using Assets.Scripts.Constants;
using Assets.Scripts.Animation.Circuitry;
using UnityEngine;
using TAnimationProperty;
using Assets.Scripts.Misc.Extension;
using EntityDescription= Assets.Scripts.Mission.Logic.Entities.EntityDescription;
 

public class AnimationTaskHayStackKillInstigator : AnimationTaskHideoutKillInstigatorBase
{
    #region params
    public static readonly new AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters {AnimationTaskType = sTaskType}
    };
    #endregion
}
