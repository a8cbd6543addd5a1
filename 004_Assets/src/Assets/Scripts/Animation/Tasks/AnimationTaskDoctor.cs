/*
 * Declares the doctor task on the default layer. Its parameters say whether the doctor accepts or
 * rejects, and they name the target entity.
 */
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic;

namespace Assets.Scripts.Animation.Tasks
{
    public class AnimationTaskDoctor : AnimationTaskBase
    {
        #region params
        public new class Parameters : AnimationTaskParameters
        {
            public EType Type { get; set; }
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

        public const AnimationTaskType sTaskType = AnimationTaskType.Doctor;
        public override AnimationTaskType TaskType { get { return sTaskType; } }
        public enum EType
        {
            Accept,
            Reject
        }

        /// <summary>
        /// Being readonly, this field can only be assigned in a constructor of this class.
        /// </summary>
        private readonly EType m_Type;

        /// <summary>
        /// These replace the base's per-state pre- and post-condition checks, so the queued states'
        /// CheckPreCondition and CheckPostCondition are not called through them.
        /// </summary>
        protected override void CheckPreConditions()
        {
        }
        protected override void CheckPostConditions()
        {
        }
    }
}
