/*
 * Declares the heal-at-doctor task on the default layer; its parameters name the target entity.
 * The template built in Properties carries the HealAtDoctor type through the Parameters
 * constructor, and the task adds no behaviour to the base.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic;

namespace Assets.Scripts.Animation.Tasks
{
    public class AnimationTaskHealAtDoctor : AnimationTaskBase
    {
        #region params
        public new class Parameters : AnimationTaskParameters
        {
            public EntityId TargetEntityId { get; set; }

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
        
        public const AnimationTaskType sTaskType = AnimationTaskType.HealAtDoctor;
        public override AnimationTaskType TaskType { get { return sTaskType; } }
    }
}
