/*
 * Declares the bench-enter task. Its parameters name the bench and the chosen interaction locator,
 * and its properties put it on the default layer with a template stamped BenchEnter.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;

public class AnimationTaskBenchEnter : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public Bench Bench { get; set; }
        public Locator SelectedLocator { get; set; }

        /// <summary>
        /// The template built in Properties gets its task type from this constructor.
        /// </summary>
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
    public override AnimationTaskType TaskType { get { return sTaskType; } }
}
