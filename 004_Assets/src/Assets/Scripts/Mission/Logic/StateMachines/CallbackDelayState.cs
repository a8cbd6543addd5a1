namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A state that waits for a callback (the end of an animation, of a sequence...) and then goes on to
    /// the next state of its payload, or to its cancelation state when the callback reports a failure.
    /// </summary>
    public class CallbackDelayState<TEntity> : State<TEntity> where TEntity : class, IEntity
    {
        public CallbackPayload PayloadSelf
        {
            get { return Payload as CallbackPayload; }
        }

        protected override IPayload CreatePayload()
        {
            return base.CreatePayload() ?? new CallbackPayload();
        }

        public override void Enter(IStateMachine<TEntity> _stateMachine, IState<TEntity> _prevState)
        {
            var payload = Payload as CallbackPayload;
            if (payload != null)
            {
                payload.Activate(_success => OnCallback(_stateMachine, payload, _success));
            }
            base.Enter(_stateMachine, _prevState);
        }

        public override void Exit(IStateMachine<TEntity> _stateMachine, IState<TEntity> _nextState)
        {
            var payload = Payload as CallbackPayload;
            if (payload != null && payload.IsActive)
            {
                // left before the callback came: the wait is canceled
                payload.Cancel();
            }
            base.Exit(_stateMachine, _nextState);
        }

        private void OnCallback(IStateMachine<TEntity> _stateMachine, CallbackPayload _payload, bool _success)
        {
            if (_payload.FinishedAction != null)
            {
                _payload.FinishedAction();
            }
            if (_stateMachine.CurrentStateType != StateType)
            {
                return;
            }
            var target = _success ? _payload.NextState : _payload.CancelationState;
            if (target == EStateType.Invalid)
            {
                return;
            }
            if (_payload.ImmediateStateChange)
            {
                _stateMachine.ChangeStateForced(target);
            }
            else
            {
                _stateMachine.ScheduleStateChangeForced(target);
            }
        }
    }
}
