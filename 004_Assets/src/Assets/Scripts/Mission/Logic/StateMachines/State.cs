using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A state of a <see cref="StateMachineBase{TEntity,TStateMachine}"/>: its type, its payload and the
    /// callbacks the machine runs when it enters, updates and leaves it.
    /// A state class keeps a static prototype (s_cState) that names it; each machine holds its own copy.
    /// </summary>
    public class State<TEntity> : IState<TEntity> where TEntity : class
    {
        public delegate void EnterCallback(IStateMachine<TEntity> _stateMachine, IPayload _payload, IState<TEntity> _prevState, IState<TEntity> _currentState);

        public delegate void ExitCallback(IStateMachine<TEntity> _stateMachine, IPayload _payload, IState<TEntity> _currentState, IState<TEntity> _nextState);

        public delegate void UpdateCallback(IStateMachine<TEntity> _stateMachine, IPayload _payload, IState<TEntity> _currentState);

        public EStateType StateType { get; set; }

        public int Uid
        {
            get { return (int)StateType; }
        }

        public IPayload Payload { get; set; }

        public EnterCallback OnEnter { get; set; }

        public ExitCallback OnExit { get; set; }

        public UpdateCallback OnUpdate { get; set; }

        /// <summary>
        /// A copy of this state (of the same class) with a fresh payload and the given callbacks.
        /// </summary>
        public State<TEntity> CreateInstance(EnterCallback _onEnter, ExitCallback _onExit, UpdateCallback _onUpdate)
        {
            var state = (State<TEntity>)MemberwiseClone();
            state.Payload = state.CreatePayload();
            state.OnEnter = _onEnter;
            state.OnExit = _onExit;
            state.OnUpdate = _onUpdate;
            return state;
        }

        /// <summary>
        /// Creates the payload of the state: an instance of the payload class the state class (or its base) declares.
        /// </summary>
        protected virtual IPayload CreatePayload()
        {
            for (var type = GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (var nested in type.GetNestedTypes())
                {
                    if (typeof(IPayload).IsAssignableFrom(nested) && !nested.IsAbstract && !nested.ContainsGenericParameters && nested.GetConstructor(Type.EmptyTypes) != null)
                    {
                        return (IPayload)Activator.CreateInstance(nested);
                    }
                }
            }
            return null;
        }

        public virtual void Enter(IStateMachine<TEntity> _stateMachine, IState<TEntity> _prevState)
        {
            if (OnEnter != null)
            {
                OnEnter(_stateMachine, Payload, _prevState, this);
            }
        }

        public virtual void Update(IStateMachine<TEntity> _stateMachine, int _deltaTurns)
        {
            if (OnUpdate != null)
            {
                OnUpdate(_stateMachine, Payload, this);
            }
        }

        public virtual void Exit(IStateMachine<TEntity> _stateMachine, IState<TEntity> _nextState)
        {
            if (OnExit != null)
            {
                OnExit(_stateMachine, Payload, this, _nextState);
            }
        }

        /// <summary>
        /// A state stands for its state type.
        /// </summary>
        public static implicit operator EStateType(State<TEntity> _state)
        {
            return _state.StateType;
        }

        public override string ToString()
        {
            return StateType.ToString();
        }
    }
}
