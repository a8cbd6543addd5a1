using Assets.Scripts.Mission.Logic.Entities;
using ubiart.AnimationProperty;
using Assets.Scripts.Animation.Circuitry;
using UnityEngine;
using Assets.Scripts.Constants;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;

public class AnimationTaskBenchEnter : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public Bench Bench { get; set; }
        public Locator SelectedLocator { get; set; }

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

    public const AnimationTaskType sTaskType = AnimationTaskType.BenchEnter;
}
