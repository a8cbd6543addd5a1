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

        /// <summary> The player whose character the events move. </summary>
        private readonly Entities.PlayerCharacter m_player;

        public PlayerEventHandler(Entities.PlayerCharacter _player)
        {
            m_player = _player;
        }

        public bool OnAnimatorEvent(AnimatorEvent _event)
        {
            return false;
        }

        public override void OnRegistered()
        {
            base.OnRegistered();
            Messenger.Instance.AddListener<IntentPlayerFollowPath>(OnFollowPath);
            Messenger.Instance.AddListener<MoveToEvent>(OnMoveTo);
        }

        public override void OnUnregistered()
        {
            Messenger.Instance.RemoveListener<IntentPlayerFollowPath>(OnFollowPath);
            Messenger.Instance.RemoveListener<MoveToEvent>(OnMoveTo);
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

        /// <summary>
        /// The player taps the ground: the character is sent along the path.
        /// </summary>
        private void OnFollowPath(IntentPlayerFollowPath _intent)
        {
            MoveToEvent moveTo = _intent.EnableFacing
                ? new MoveToEvent(_intent.Path, _intent.FacingDirection, MoveToEvent.InputType.GroundTap)
                : new MoveToEvent(_intent.Path, MoveToEvent.InputType.GroundTap);
            Messenger.Instance.Broadcast(moveTo);
        }

        /// <summary>
        /// The player's character follows the path of the move: its move task starts or takes the new path.
        /// </summary>
        private void OnMoveTo(MoveToEvent _event)
        {
            global::Assets.Scripts.Animation.AnimationController animator = m_player != null ? m_player.GameAnimator : null;
            if (animator == null || _event.Path == null)
            {
                return;
            }
            global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskPlayerMoveTo(animator.AnimationTasks(AnimationTaskManager.ELayer.Base), _event);
        }

        private void AssassinApproachingTargetOnStateChanged(Logic.StateMachines.IStateMachine _stateMachine, Logic.StateMachines.EStateType _from, Logic.StateMachines.EStateType _to)
        {
        }
        #endregion
    }
}
