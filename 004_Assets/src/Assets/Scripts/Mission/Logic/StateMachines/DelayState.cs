/*
 * Extension methods that drive a delay state on a state machine. A delay state is a state whose
 * payload, fetched by state type, holds its next state, its cancelation state, an immediate-change
 * flag and a trigger: a callback, a predicate or a countdown of turns. Each Enter method fetches
 * the payload, clears any predicate or countdown left from earlier use, writes its own trigger,
 * and then lets EnterDelay store the targets and force the state change. The callback variants
 * only afterwards wire the payload's callback to animation listening or a plot sequence, and they
 * skip that if the payload is no longer active. The Set methods change single payload fields by
 * state type without entering the state, while HandleCurrentState and AbortCurrentDelayState act
 * on whatever payload is current.
 */
using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    public static class DelayState
    {
        /// <summary>
        /// With a machine that listens to animations and a task type other than Unknown, the
        /// animation task on the given layer receives the payload's callback. Otherwise the delay
        /// waits for its callback to be called some other way, such as by AbortCurrentDelayState.
        /// </summary>
        public static void EnterCallbackDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, AnimationTaskType _taskType = AnimationTaskType.Unknown, AnimationTaskManager.ELayer _layer = AnimationTaskManager.ELayer.Base, bool _immediateStateChange = false)
            where TEntity : class, IGameEntity
        {
            var payload = _stateMachine.GetPayload<CallbackPayload>(_type);
            // Runs before the forced state change, so the state is entered without a predicate or
            // countdown left from an earlier use.
            ClearTriggers<TEntity>(payload);
            EnterDelay(_stateMachine, payload, _type, _nextStateType, _cancelationStateType, _immediateStateChange);
            var listening = _stateMachine as IStateMachineAnimListening<TEntity>;
            // IsActive is read after the state change, so listening starts only while the payload
            // is still active once the state has been entered.
            if (listening != null && _taskType != AnimationTaskType.Unknown && payload.IsActive)
            {
                listening.StartAnimationListening(_taskType, default(AnimatorEventType), _layer, payload.Callback);
            }
        }

        /// <summary>
        /// Same flow as the animation variant, but the callback goes to a plot sequence. A null
        /// sequence leaves the delay waiting for its callback from elsewhere.
        /// </summary>
        public static void EnterCallbackDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, AnimationPlotSequence _sequence, bool _immediateStateChange = false)
            where TEntity : class, IGameEntity
        {
            var payload = _stateMachine.GetPayload<CallbackPayload>(_type);
            ClearTriggers<TEntity>(payload);
            EnterDelay(_stateMachine, payload, _type, _nextStateType, _cancelationStateType, _immediateStateChange);
            if (_sequence != null && payload.IsActive)
            {
                _sequence.Start(payload.Callback);
            }
        }

        /// <summary>
        /// The predicate is written after ClearTriggers and before EnterDelay, so it is already in
        /// place when the state is entered.
        /// </summary>
        public static void EnterPredicateDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, Func<bool> _predicate, bool _immediateStateChange = false)
            where TEntity : class, IEntity
        {
            var payload = _stateMachine.GetPayload<PredicateCallbackPayload>(_type);
            ClearTriggers<TEntity>(payload);
            payload.Predicate = _predicate;
            EnterDelay(_stateMachine, payload, _type, _nextStateType, _cancelationStateType, _immediateStateChange);
        }

        /// <summary>
        /// The turn count is written after ClearTriggers has zeroed it and before the state is
        /// entered. Passing 0 leaves the same count that ClearTriggers sets.
        /// </summary>
        public static void EnterCountdownDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, int _countdownTurns, bool _immediateStateChange = false)
            where TEntity : class, IEntity
        {
            var payload = _stateMachine.GetPayload<DelayState<TEntity>.DelayPayload>(_type);
            ClearTriggers<TEntity>(payload);
            payload.CountdownTurns = _countdownTurns;
            EnterDelay(_stateMachine, payload, _type, _nextStateType, _cancelationStateType, _immediateStateChange);
        }

        /// <summary>
        /// Ends the current delay by calling its callback with false, the same callback that
        /// animations and sequences receive. Nothing happens when the current payload is not a
        /// callback payload or is no longer active.
        /// </summary>
        public static void AbortCurrentDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine)
            where TEntity : class, IEntity
        {
            var payload = _stateMachine.CurrentStatePayload as ICallbackPayload;
            if (payload != null && payload.IsActive)
            {
                payload.Callback(false);
            }
        }

        public static void ResetDelayState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type)
            where TEntity : class, IEntity
        {
            // Resets the payload of the given state type whether or not that state is current.
            _stateMachine.GetPayload<IDelayPayload>(_type).Reset();
        }

        /// <summary>
        /// The trigger action, like FinishedAction below, is written by none of the Enter methods
        /// or by ClearTriggers, so a value set here stays across later entries until it is set
        /// again.
        /// </summary>
        public static void SetDelayedTriggerAction<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, DelayState<TEntity>.TriggerAction _triggerAction)
            where TEntity : class, IEntity
        {
            _stateMachine.GetPayload<DelayState<TEntity>.DelayPayload>(_type).Trigger = _triggerAction;
        }

        /// <summary>
        /// NextState, CancelationState and ImmediateStateChange set by these three methods are
        /// overwritten by any Enter call through EnterDelay, so they only matter for a delay that
        /// is already running.
        /// </summary>
        public static void SetDelayedNextState<TEntity, TPayload>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _nextStateType)
            where TEntity : class, IEntity
            where TPayload : class, IDelayPayload
        {
            _stateMachine.GetPayload<TPayload>(_type).NextState = _nextStateType;
        }

        public static void SetDelayedCancelationState<TEntity, TPayload>(this IStateMachine<TEntity> _stateMachine, EStateType _type, EStateType _cancelationStateType)
            where TEntity : class, IEntity
            where TPayload : class, IDelayPayload
        {
            _stateMachine.GetPayload<TPayload>(_type).CancelationState = _cancelationStateType;
        }

        public static void SetImmediateStateChange<TEntity, TPayload>(this IStateMachine<TEntity> _stateMachine, EStateType _type, bool _immediateStateChange)
            where TEntity : class, IEntity
            where TPayload : class, IDelayPayload
        {
            _stateMachine.GetPayload<TPayload>(_type).ImmediateStateChange = _immediateStateChange;
        }

        public static void SetFinishedAction<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, Action _FinishedAction)
            where TEntity : class, IEntity
        {
            _stateMachine.GetPayload<IDelayPayload>(_type).FinishedAction = _FinishedAction;
        }

        /// <summary>
        /// Any later Enter call on the same payload clears or replaces this predicate in
        /// ClearTriggers, so it is meant for a delay already in progress.
        /// </summary>
        public static void SetDelayedTriggerPredicate<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, Func<bool> _predicate)
            where TEntity : class, IEntity
        {
            _stateMachine.GetPayload<IPredicatePayload>(_type).Predicate = _predicate;
        }

        /// <summary>
        /// Likewise, any later Enter call zeroes or replaces this countdown.
        /// </summary>
        public static void SetDelayedTriggerCountdown<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _type, int _turnCountDown)
            where TEntity : class, IEntity
        {
            _stateMachine.GetPayload<DelayState<TEntity>.DelayPayload>(_type).CountdownTurns = _turnCountDown;
        }

        /// <summary>
        /// Brings the machine to <paramref name="_intendedType"/>: a delay in progress goes there when it is over,
        /// otherwise the machine changes state now.
        /// </summary>
        public static void HandleCurrentState<TEntity>(this IStateMachine<TEntity> _stateMachine, EStateType _intendedType)
            where TEntity : class, IEntity
        {
            // If the state is already current or scheduled there is nothing to do, which also
            // keeps a repeated call from rewriting an active delay's NextState.
            if (_stateMachine.IsCurrentOrScheduled(_intendedType))
            {
                return;
            }
            var payload = _stateMachine.CurrentStatePayload as IDelayPayload;
            if (payload != null && payload.IsActive)
            {
                // The running delay is not cut short and its cancelation state is kept; only the
                // state it moves on to is replaced. Example: a delay entered with next state A
                // that receives B here goes on to B.
                payload.NextState = _intendedType;
                return;
            }
            // With no delay, or an inactive one, this is a plain ChangeState rather than the
            // forced change that EnterDelay uses.
            _stateMachine.ChangeState(_intendedType);
        }

        /// <summary>
        /// Clears the predicate and the countdown a previous use of the delay state left.
        /// </summary>
        private static void ClearTriggers<TEntity>(IDelayPayload _payload)
            where TEntity : class, IEntity
        {
            // Each cast is checked on its own, so a payload of both kinds has both triggers
            // cleared and a payload of neither is left alone.
            var predicatePayload = _payload as IPredicatePayload;
            if (predicatePayload != null)
            {
                predicatePayload.Predicate = null;
            }
            var delayPayload = _payload as DelayState<TEntity>.DelayPayload;
            if (delayPayload != null)
            {
                delayPayload.CountdownTurns = 0;
            }
        }

        /// <summary>
        /// Sets where the delay state goes on to, then enters it.
        /// </summary>
        private static TPayload EnterDelay<TPayload>(IStateMachine _stateMachine, TPayload _payload, EStateType _type, EStateType _nextStateType, EStateType _cancelationStateType, bool _immediateStateChange)
            where TPayload : IDelayPayload
        {
            // The targets are written before the forced change so that they are already in the
            // payload when the state is entered.
            _payload.NextState = _nextStateType;
            _payload.CancelationState = _cancelationStateType;
            _payload.ImmediateStateChange = _immediateStateChange;
            _stateMachine.ChangeStateForced(_type);
            return _payload;
        }
    }
}
