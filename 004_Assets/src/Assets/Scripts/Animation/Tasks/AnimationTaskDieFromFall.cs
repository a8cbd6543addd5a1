/*
 * Declares the die-from-fall task. Like the dead task, it sits on the idle layer and has no
 * parameter template.
 */
using System;

namespace Assets.Scripts.Animation.Tasks
{

    public class AnimationTaskDieFromFall : AnimationTaskBase
    {
        #region params
        public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
        {
            Layer = AnimationTaskManager.ELayer.Idle
        };
        #endregion

        private bool m_stateReached;
        
        public const AnimationTaskType sTaskType = AnimationTaskType.DieFromFall;
        public override AnimationTaskType TaskType { get { return sTaskType; } }

        /// <summary>
        /// Replaces the base entry and exit without calling them, so no animation state is entered
        /// or exited through the base for this task.
        /// </summary>
        public override void OnEnter()
        {
        }

        public override void OnExit(Boolean _isCanceled)
        {
        }

        public override void OnUpdate()
        {
        }

        private void OnStateEntered(Object _sender, AnimatorStateMachine.StateEventArgs _state)
        {
        }

        public override void OnDispose()
        {
        }
    }
}
