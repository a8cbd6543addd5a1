
/*
 * Declares the deploy-bomb task on the default layer, with no parameter template.
 */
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
        public override AnimationTaskType TaskType { get { return sTaskType; } }

        /// <summary>
        /// The base OnUpdate is empty, so overriding it without a base call changes nothing.
        /// </summary>
        public override void OnUpdate()
        {
        }
    }
}
