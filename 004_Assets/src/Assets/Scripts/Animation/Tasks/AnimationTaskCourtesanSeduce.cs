/*
 * Declares the courtesan-seduce task on the capsule-override layer. Its parameters carry an
 * AnimatorNpcId, with a template stamped CourtesanSeduce.
 */
using System;

namespace Assets.Scripts.Animation.Tasks
{
    public class AnimationTaskCourtesanSeduce : AnimationTaskBase
    {
        #region params
        public new class Parameters : AnimationTaskParameters
        {
            public Int32 AnimatorNpcId { get; set; }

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
        
        public const AnimationTaskType sTaskType = AnimationTaskType.CourtesanSeduce;
        public override AnimationTaskType TaskType { get { return sTaskType; } }
        
        /// <summary>
        /// OnEnter and OnExit override the base without calling it, so neither the base's
        /// first-state entry nor its current-state exit runs here.
        /// </summary>
        public override void OnEnter()
        {
        }

        public override void OnExit(bool _isCanceled)
        {
            
        }
    }
}
