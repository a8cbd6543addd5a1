using ubiart.AnimationProperty;
using Assets.Scripts.Constants;
using Assets.Scripts.Animation.Circuitry;
using Assets.Scripts.Animation.Players;

namespace Assets.Scripts.Animation.Tasks
{
    public class AnimationTaskDeployBomb : AnimationTaskBase
    {
        #region params
        public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
        {
            Layer = AnimationTaskManager.ELayer.Default
        };
        #endregion

        public const AnimationTaskType sTaskType = AnimationTaskType.DeployBomb;

        public override void OnUpdate()
        {
        }
    }
}
