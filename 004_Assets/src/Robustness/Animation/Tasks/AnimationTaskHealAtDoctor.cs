using ubiart.AnimationProperty;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Misc.Extension;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Animation.Circuitry;
using Assets.Scripts.Mission.Logic.Logger;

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
    }
}
