using System;

namespace Assets.Scripts.Animation.Tasks
{
    using Assets.Scripts.Animation.Circuitry;
    using Assets.Scripts.Animation.Players;
    using Assets.Scripts.Mission.Logic.Entities.Players;
    using ubiart.AnimationProperty;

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
