using UnityEngine;

using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Turns events (animation, user input...) into specific playing-related ( and not directly useful for ai) actions.
    /// </summary>
    public class PlayerEventHandler : UnityComponentListeningTurnUpdateableComponent, IAnimatorEventListener
    {
        private readonly Motion.TargetApproacher m_TargetApproacher;

        public bool OnAnimatorEvent(AnimatorEvent _event)
        {
            return false;
        }

        public override void OnRegistered()
        {
            base.OnRegistered();
        }

        public override void OnUnregistered()
        {
            base.OnUnregistered();
        }

        public override void OnAttachedAndInitialized()
        {
            base.OnAttachedAndInitialized();
        }

        public override void Detach()
        {
            base.Detach();
        }

        public override void DoTurnUpdate(int _deltaTurns)
        {
            base.DoTurnUpdate(_deltaTurns);
        }

        private void OnParcourInput(ParcourInputEvent _message)
        {
        }

        private void OnParcourCanceled(ParcourCancelEvent _message)
        {
            if(m_TargetApproacher != null)
            {
                m_TargetApproacher.Step(_deltaTurns: EventSystem.s_Turn - m_TargetApproacher.ActivationTurn);
            }
        }

        #region Event handling
        private void TaskManagerOnAnimationStateEntered(object _sender, AnimationTaskManager.AnimationStateEventArgs _eventArgs)
        {
        }

        private void TaskManagerOnAnimationStateExited(object _sender, AnimationTaskManager.AnimationStateEventArgs _eventArgs)
        {
            if (m_TargetApproacher != null)
            {
                m_TargetApproacher.Step(_deltaTurns: EventSystem.s_Turn - m_TargetApproacher.ActivationTurn);
            }
        }

        private void TaskManagerOnAnimationTaskEntered(object _sender, AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
        {
        }

        private void TaskManagerOnAnimationTaskExited(object _sender, AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
        {
        }

        private void OnMoveTo(MoveToEvent _event)
        {
        }

        private void AssassinApproachingTargetOnStateChanged(Logic.StateMachines.IStateMachine _stateMachine, Logic.StateMachines.EStateType _from, Logic.StateMachines.EStateType _to)
        {
        }
        #endregion
    }
}
