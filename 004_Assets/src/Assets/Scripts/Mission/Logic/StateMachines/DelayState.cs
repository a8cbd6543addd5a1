using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    public static class DelayState
    {
        public static void EnterCallbackDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, AnimationTaskType _taskType = AnimationTaskType.Unknown, AnimationTaskManager.ELayer _layer = AnimationTaskManager.ELayer.Base, bool _immediateStateChange = false)
            where TEntity : IGameEntity
        {
        }

        public static void EnterCallbackDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, AnimationPlotSequence _sequence, bool _immediateStateChange = false)
            where TEntity : IGameEntity
        {
        }

        public static void EnterPredicateDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, Func<bool> _predicate, bool _immediateStateChange = false)
            where TEntity : IEntity
        {
        }

        public static void EnterCountdownDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, int _countdownTurns, bool _immediateStateChange = false)
            where TEntity : IEntity
        {
        }

        public static void AbortCurrentDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine)
            where TEntity : IEntity
        {
        }

        public static void ResetDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type)
            where TEntity : IEntity
        {
        }

        public static void SetDelayedTriggerAction<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, DelayState<TEntity>.TriggerAction _triggerAction)
            where TEntity : IEntity
        {
        }

        public static void SetDelayedNextState<TEntity, TPayload>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType)
            where TEntity : IEntity
            where TPayload : class, IDelayPayload
        {
        }

        public static void SetDelayedCancelationState<TEntity, TPayload>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _cancelationStateType)
            where TEntity : IEntity
            where TPayload : class, IDelayPayload
        {
        }

        public static void SetImmediateStateChange<TEntity, TPayload>(this IStateMachine<TEntity> _stateMachine, EStateType _type, bool _immediateStateChange)
            where TEntity : IEntity
            where TPayload : class, IDelayPayload
        {
        }

        public static void SetFinishedAction<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, Action _FinishedAction)
            where TEntity : IEntity
        {
        }

        public static void SetDelayedTriggerPredicate<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, Func<bool> _predicate)
            where TEntity : IEntity
        {
        }

        public static void SetDelayedTriggerCountdown<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, int _turnCountDown)
            where TEntity : IEntity
        {
        }

        public static void HandleCurrentState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _intendedType)
            where TEntity : IEntity
        {
        }
    }
}
