/*
 * Gives the haystack variant of the hideout-enter task its properties: the default layer and a
 * hideout parameter template built with the HayStackEnter type.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;


public class AnimationTaskHayStackEnter : AnimationTaskHideoutEnterBase
{
    #region params
    public static readonly new AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters(AnimationTaskType.HayStackEnter)
    };
    #endregion
}
