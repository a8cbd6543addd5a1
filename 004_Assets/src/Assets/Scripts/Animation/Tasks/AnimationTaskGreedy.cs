/*
 * Declares the greedy task on the capsule-override layer. It has no parameter template, and its
 * per-frame update adds nothing to the empty base one.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Combat;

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
        public override AnimationTaskType TaskType { get { return sTaskType; } }

        public override void OnUpdate()
        {
        }
    }
}
