using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A delay state: it waits until its trigger action calls back, its predicate holds or its countdown of
    /// turns runs out, then goes on as a <see cref="CallbackDelayState{TEntity}"/> does.
    /// </summary>
    public class DelayState<TEntity> : PredicateCallbackDelayState<TEntity> where TEntity : class, IEntity
    {
        /// <summary>
        /// Started on entering the state; calls <paramref name="_callback"/> when the delay is over.
        /// </summary>
        public delegate void TriggerAction(IStateMachine<TEntity> _stateMachine, Action<bool> _callback);

        public class DelayPayload : PredicateCallbackPayload
        {
            public TriggerAction Trigger { get; set; }

            public int CountdownTurns { get; set; }

            public override void Reset()
            {
                base.Reset();
                Trigger = null;
                CountdownTurns = 0;
            }
        }

        public new DelayPayload PayloadSelf
        {
            get { return Payload as DelayPayload; }
        }

        protected override IPayload CreatePayload()
        {
            return new DelayPayload();
        }

        public override void Enter(IStateMachine<TEntity> _stateMachine, IState<TEntity> _prevState)
        {
            base.Enter(_stateMachine, _prevState);
            var payload = PayloadSelf;
            if (payload != null && payload.IsActive && payload.Trigger != null)
            {
                payload.Trigger(_stateMachine, payload.Callback);
            }
        }

        public override void Update(IStateMachine<TEntity> _stateMachine, int _deltaTurns)
        {
            base.Update(_stateMachine, _deltaTurns);
            var payload = PayloadSelf;
            if (payload != null && payload.IsActive && payload.CountdownTurns > 0)
            {
                payload.CountdownTurns -= _deltaTurns;
                if (payload.CountdownTurns <= 0)
                {
                    payload.Callback(true);
                }
            }
        }
    }
}
