using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A state machine that can wait for an animator event of its entity: the event calls back the delay
    /// state that started the listening.
    /// </summary>
    public abstract class StateMachineAnimListeningBase<TEntity, TStateMachine> : StateMachineBase<TEntity, TStateMachine>, IStateMachineAnimListening<TEntity>
        where TEntity : class, IGameEntity
        where TStateMachine : StateMachineAnimListeningBase<TEntity, TStateMachine>
    {
        private AnimationTaskType m_ListeningTaskType = AnimationTaskType.Unknown;

        private AnimatorEventType m_ListeningEventType;

        private Action<bool> m_DelayStateAction;

        /// <summary>
        /// Waits for the animator event <paramref name="_animatorEventType"/> of the animation task;
        /// returns the action that stops waiting.
        /// </summary>
        public Action StartAnimationListening(AnimationTaskType _taskType, AnimatorEventType _animatorEventType, AnimationTaskManager.ELayer _layer, Action<bool> _delayStateAction)
        {
            m_ListeningTaskType = _taskType;
            m_ListeningEventType = _animatorEventType;
            m_DelayStateAction = _delayStateAction;
            return StopAnimationListening;
        }

        public void StopAnimationListening()
        {
            m_ListeningTaskType = AnimationTaskType.Unknown;
            m_DelayStateAction = null;
        }

        public bool OnAnimatorEvent(AnimatorEvent _event)
        {
            if (m_DelayStateAction == null || _event.Type != m_ListeningEventType)
            {
                return false;
            }
            var action = m_DelayStateAction;
            StopAnimationListening();
            action(true);
            return true;
        }

        public override void Detach()
        {
            if (m_DelayStateAction != null)
            {
                var action = m_DelayStateAction;
                StopAnimationListening();
                action(false);
            }
            base.Detach();
        }
    }
}
