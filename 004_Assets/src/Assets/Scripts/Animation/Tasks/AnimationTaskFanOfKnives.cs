/*
 * Declares the fan-of-knives task on the capsule-override layer; its parameters name the target
 * entity. On dispose it sets the animated-collider importance of the character's own game entity
 * to false.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic;

namespace Assets.Scripts.Animation.Tasks
{
    public class AnimationTaskFanOfKnives : AnimationTaskBase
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
            Layer = AnimationTaskManager.ELayer.CapsuleOverride,
            ParametersTemplate = new Parameters()
        };
        #endregion

        public const AnimationTaskType sTaskType = AnimationTaskType.FanOfKnives;
        public override AnimationTaskType TaskType { get { return sTaskType; } }
        
        public override void OnDispose()
        {
            // The owner and the entity it yields are both checked first; if either is missing,
            // nothing is changed.
            if (AnimationController.Owner != null && AnimationController.Owner.SeeGameEntity() != null)
            {
                Entity instigator = AnimationController.Owner.SeeGameEntity();
                // Passes false for the instigator's game object to the collider manager of this
                // character's controller.
                AnimationController.Collider.Manager.SetAnimatedColliderImportance(instigator.gameObject, false);
            }
        }
    }
}
