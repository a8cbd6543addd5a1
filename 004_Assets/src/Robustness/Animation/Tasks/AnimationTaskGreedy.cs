using ubiart.AnimationProperty;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Players;
using Assets.Scripts.Mission.Logic.Entities.Immigrants;
using Assets.Scripts.Misc.Extension;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Animation.Circuitry;

namespace Assets.Scripts.Animation.Tasks
{
    public class AnimationTaskGreedy : AnimationTaskBase
    {
        #region params
        public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
        {
            Layer = AnimationTaskManager.ELayer.CapsuleOverride
        };
        #endregion

        public const AnimationTaskType sTaskType = AnimationTaskType.Greedy;

        public override void OnUpdate()
        {
        }
    }
}
