using System;
using System.Collections.Generic;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The base of the state machines: the states of the machine (one instance each, with its payload),
    /// the allowed transitions, the current and the scheduled state. A change of state leaves the current
    /// state, enters the next one, raises <see cref="StateChanged"/> and sends a <see cref="StateChangedMessage{T}"/>
    /// to the listeners of the <see cref="Messenger"/> and of the <see cref="EventManager"/>. A scheduled change is
    /// made on the next turn update, before the current state is updated.
    /// The machine's owner is an entity, or a component of one (a patrol), whose entity is then <see cref="EntityBase"/>.
    /// </summary>
    public abstract class StateMachineBase<TEntity, TStateMachine> : IStateMachine<TEntity, TStateMachine>
        where TEntity : class
        where TStateMachine : StateMachineBase<TEntity, TStateMachine>
    {
        private readonly Dictionary<EStateType, State<TEntity>> m_States = new Dictionary<EStateType, State<TEntity>>();

        private readonly Dictionary<EStateType, HashSet<EStateType>> m_Transitions = new Dictionary<EStateType, HashSet<EStateType>>();

        private State<TEntity> m_CurrentState;

        private EStateType m_ScheduledStateType = EStateType.Invalid;

        private bool m_IsAttached;

        /// <summary>
        /// Raised after each change of state.
        /// </summary>
        public event StateChangedHandler StateChanged;

        protected StateMachineBase()
        {
            // the machine's type: its class's name, or the nearest base class's that names one
            EStateMachineType type = EStateMachineType.Invalid;
            // Enum.TryParse leaves the default value in type when it fails, so the body resets it
            // to Invalid. A class chain in which no name matches therefore ends with Type Invalid.
            // For example, a subclass with an unlisted name under a listed base takes the base's
            // type.
            for (System.Type machineType = GetType(); machineType != null && !Enum.TryParse(machineType.Name, out type); machineType = machineType.BaseType)
            {
                type = EStateMachineType.Invalid;
            }
            Type = type;
            InitialState = EStateType.Invalid;
        }

        #region properties

        public EStateMachineType Type { get; private set; }

        public EStateType CurrentStateType
        {
            get { return m_CurrentState != null ? m_CurrentState.StateType : EStateType.Invalid; }
        }

        public EStateType ScheduledStateType
        {
            get { return m_ScheduledStateType; }
        }

        public EStateType InitialState { get; protected set; }

        /// <summary>
        /// Run on each turn update, whatever the current state, before the state's own update.
        /// </summary>
        protected State<TEntity>.UpdateCallback GeneralUpdate { get; set; }

        public TEntity Entity { get; private set; }

        public TEntity Owner
        {
            get { return Entity; }
        }

        public IEntity EntityBase
        {
            get
            {
                var component = Entity as IComponent;
                // For a component, this is the component's entity; otherwise it is the owner
                // itself, or null.
                return component != null ? component.Entity : Entity as IEntity;
            }
        }

        public TStateMachine This
        {
            // The cast throws unless the derived class passes itself as TStateMachine.
            get { return (TStateMachine)this; }
        }

        public IPayload CurrentStatePayload
        {
            get { return m_CurrentState != null ? m_CurrentState.Payload : null; }
        }

        /// <summary>
        /// The current state as a number (the value of <see cref="CurrentStateType"/>).
        /// </summary>
        public int StateID
        {
            get { return (int)CurrentStateType; }
        }

        public EStateType EnumState
        {
            get { return CurrentStateType; }
        }

        public bool IsActive
        {
            get { return m_IsAttached && EntityBase != null && EntityBase.IsActive; }
        }

        #endregion

        #region states and transitions

        /// <summary>
        /// Adds the machine's own copy of the state that <paramref name="_prototype"/> names, with its callbacks.
        /// </summary>
        protected State<TEntity> AddState(State<TEntity> _prototype, State<TEntity>.EnterCallback _onEnter = null, State<TEntity>.ExitCallback _onExit = null, State<TEntity>.UpdateCallback _onUpdate = null)
        {
            var state = _prototype.CreateInstance(_onEnter, _onExit, _onUpdate);
            // States are keyed by type, so adding a type again replaces the earlier instance and
            // its callbacks.
            m_States[state.StateType] = state;
            return state;
        }

        protected State<TEntity> AddState(EStateType _type, State<TEntity>.EnterCallback _onEnter = null, State<TEntity>.ExitCallback _onExit = null, State<TEntity>.UpdateCallback _onUpdate = null)
        {
            return AddState(new State<TEntity> { StateType = _type }, _onEnter, _onExit, _onUpdate);
        }

        /// <summary>
        /// Adds a state of the given type with the given payload.
        /// </summary>
        protected State<TEntity> AddState(EStateType _type, IPayload _payload, State<TEntity>.EnterCallback _onEnter = null, State<TEntity>.ExitCallback _onExit = null, State<TEntity>.UpdateCallback _onUpdate = null)
        {
            var state = AddState(_type, _onEnter, _onExit, _onUpdate);
            state.Payload = _payload;
            return state;
        }

        /// <summary>
        /// Sets the callbacks of a state the machine already has.
        /// </summary>
        protected void SetCallbacks(EStateType _type, State<TEntity>.EnterCallback _onEnter, State<TEntity>.ExitCallback _onExit = null, State<TEntity>.UpdateCallback _onUpdate = null)
        {
            var state = GetState(_type);
            // An unknown type is ignored without error.
            if (state != null)
            {
                state.OnEnter = _onEnter;
                state.OnExit = _onExit;
                state.OnUpdate = _onUpdate;
            }
        }

        protected void AddTransition(EStateType _from, EStateType _to)
        {
            HashSet<EStateType> targets;
            if (!m_Transitions.TryGetValue(_from, out targets))
            {
                targets = new HashSet<EStateType>();
                m_Transitions.Add(_from, targets);
            }
            // The first transition added from a state switches it from "may go anywhere" to "only
            // the declared targets". Adding the same pair twice has no effect.
            targets.Add(_to);
        }

        public State<TEntity> GetState(EStateType _type)
        {
            State<TEntity> state;
            m_States.TryGetValue(_type, out state);
            return state;
        }

        /// <summary>
        /// The machine's own copy of the state that <paramref name="_state"/> names.
        /// </summary>
        protected static TState OwnerState<TState>(IStateMachine<TEntity> _stateMachine, IState _state) where TState : class, IState
        {
            var stateMachine = _stateMachine as StateMachineBase<TEntity, TStateMachine>;
            // This is null for a machine of another type, for a missing state, or for a state of
            // another class.
            return stateMachine != null ? stateMachine.GetState(_state.StateType) as TState : null;
        }

        public bool HasState(EStateType _type)
        {
            return m_States.ContainsKey(_type);
        }

        /// <summary>
        /// True if the machine has the target state and may go there from <paramref name="_from"/>: a state
        /// without declared transitions may go to every state.
        /// </summary>
        public bool HasTransition(EStateType _from, EStateType _to)
        {
            HashSet<EStateType> targets;
            // A state with no declared transitions may go to every state the machine has. Before
            // the first state there is no current state, so _from is Invalid and any known state
            // is allowed unless transitions from Invalid are declared.
            return HasState(_to) && (!m_Transitions.TryGetValue(_from, out targets) || targets.Contains(_to));
        }

        public bool HasRegularTransition(EStateType _from, EStateType _to)
        {
            HashSet<EStateType> targets;
            return m_Transitions.TryGetValue(_from, out targets) && targets.Contains(_to);
        }

        public bool IsCurrentOrScheduled(EStateType _stateType)
        {
            return CurrentStateType == _stateType || m_ScheduledStateType == _stateType;
        }

        #endregion

        #region state change

        public bool ScheduleStateChange(EStateType _stateType)
        {
            if (!HasTransition(CurrentStateType, _stateType))
            {
                return false;
            }
            // Only the latest schedule is kept, and it replaces any earlier one.
            m_ScheduledStateType = _stateType;
            return true;
        }

        public bool ScheduleStateChangeForced(EStateType _stateType)
        {
            if (!HasState(_stateType))
            {
                return false;
            }
            m_ScheduledStateType = _stateType;
            return true;
        }

        public bool ChangeState(EStateType _stateType)
        {
            return HasTransition(CurrentStateType, _stateType) && DoChangeState(_stateType);
        }

        public bool ChangeStateForced(EStateType _stateType)
        {
            return HasState(_stateType) && DoChangeState(_stateType);
        }

        /// <summary>
        /// Changes to the machine's copy of <paramref name="_state"/>; a payload given along becomes the state's payload.
        /// </summary>
        public bool ChangeState(IState _state, object _payload = null)
        {
            var state = GetState(_state.StateType);
            if (state == null)
            {
                return false;
            }
            var payload = _payload as IPayload;
            // A payload that is not an IPayload is ignored and the state keeps its previous one.
            // This overload skips the transition check.
            if (payload != null)
            {
                state.Payload = payload;
            }
            return ChangeStateForced(state.StateType);
        }

        /// <summary>
        /// Makes <paramref name="_state"/> the current state without leaving the previous one (the starting state).
        /// </summary>
        protected void SetCurrentState(IState _state)
        {
            var state = GetState(_state.StateType);
            if (state == null)
            {
                return;
            }
            // Here the state is entered without leaving a previous one, and no StateChanged event
            // or message is sent.
            m_ScheduledStateType = EStateType.Invalid;
            m_CurrentState = state;
            state.Enter(this, null);
        }

        private bool DoChangeState(EStateType _stateType)
        {
            var prevState = m_CurrentState;
            // This indexer throws for an unknown type, so every caller checks HasState first.
            var nextState = m_States[_stateType];
            var from = CurrentStateType;

            // The schedule is cleared before Exit and Enter run. A change that those callbacks
            // schedule therefore survives and is made on the next turn update.
            m_ScheduledStateType = EStateType.Invalid;
            if (prevState != null)
            {
                // Exit runs while the old state is still current and is given the state being
                // entered. Enter runs after the switch and is given the state left, which is null
                // on the first change.
                prevState.Exit(this, nextState);
            }
            m_CurrentState = nextState;
            nextState.Enter(this, prevState);

            // Listeners are told only after Enter has run. from was read before the switch, so
            // they get the old and the new type.
            if (StateChanged != null)
            {
                StateChanged(this, from, _stateType);
            }
            var message = new StateChangedMessage<TStateMachine>(This, from, _stateType);
            Messenger.Instance.Broadcast(message);
            EventManager.Instance().Post(message);
            return true;
        }

        public TPayload GetPayload<TPayload>(EStateType _type) where TPayload : class, IPayload
        {
            var payload = TryGetPayload<TPayload>(_type);
            if (payload == null)
            {
                // This throws when the machine lacks the state or when the state's payload is not
                // a TPayload.
                throw new InvalidOperationException(string.Format("{0} has no {1} payload for {2}", GetType().Name, typeof(TPayload).Name, _type));
            }
            return payload;
        }

        public TPayload TryGetPayload<TPayload>(EStateType _type) where TPayload : class, IPayload
        {
            var state = GetState(_type);
            return state != null ? state.Payload as TPayload : null;
        }

        #endregion

        #region life cycle

        /// <summary>
        /// Attaches the machine to its entity.
        /// </summary>
        public void Attach(TEntity _entity)
        {
            Entity = _entity;
            Attach();
        }

        public bool AttachTo(object _owner)
        {
            var entity = _owner as TEntity;
            if (entity == null)
            {
                return false;
            }
            Attach(entity);
            return true;
        }

        /// <summary>
        /// Starts the machine in its initial state.
        /// </summary>
        public virtual void Attach()
        {
            m_IsAttached = true;
            // A machine that already has a state keeps it. If InitialState was never added (it
            // starts Invalid), the machine stays stateless until a change is made.
            if (m_CurrentState == null && HasState(InitialState))
            {
                DoChangeState(InitialState);
            }
        }

        /// <summary>
        /// Leaves the current state and stops the machine.
        /// </summary>
        public virtual void Detach()
        {
            if (m_CurrentState != null)
            {
                // The state is left with null as the next state, and no StateChanged event or
                // message is sent.
                m_CurrentState.Exit(this, null);
                m_CurrentState = null;
            }
            m_ScheduledStateType = EStateType.Invalid;
            m_IsAttached = false;
        }

        public virtual void OnRegistered()
        {
        }

        public virtual void OnUnregistered()
        {
        }

        #endregion

        #region turn update

        public int BucketTurnUpdateIntervalTurns
        {
            get { return TurnUpdateIntervalTurns; }
        }

        public virtual int TurnUpdateIntervalTurns
        {
            get { return 1; }
        }

        public virtual int TurnUpdateOffsetTurns
        {
            get { return 0; }
        }

        public int NextTurnUpdateTurn { get; private set; }

        public int LastTurnUpdateTurn { get; private set; }

        public int TurnsSinceTurnUpdate
        {
            // This is the gap between the last and the planned update, not the turns actually
            // elapsed. For last 10 and next 12 it is 2, and TimeSinceTurnUpdate is 2 ×
            // TurnDuration.
            get { return NextTurnUpdateTurn - LastTurnUpdateTurn; }
        }

        public float TimeSinceTurnUpdate
        {
            get { return TurnsSinceTurnUpdate * LogicMain.TurnDuration; }
        }

        public void ScheduleTurnUpdate(bool _resetLastTurnUpdateTurn)
        {
            if (_resetLastTurnUpdateTurn)
            {
                // With the reset, last moves to next, so 10/12 with an interval of 2 becomes
                // 12/14. Without it, only next is recomputed from last, and stays 12 at the same
                // interval.
                LastTurnUpdateTurn = NextTurnUpdateTurn;
            }
            NextTurnUpdateTurn = LastTurnUpdateTurn + TurnUpdateIntervalTurns;
        }

        /// <summary>
        /// Makes the scheduled change of state, then updates the current state.
        /// </summary>
        public virtual void DoTurnUpdate(int _deltaTurns)
        {
            // The turn counters advance from the planned turn, not from _deltaTurns. With next 12
            // and an interval of 2, the result is last 12 and next 14.
            LastTurnUpdateTurn = NextTurnUpdateTurn;
            NextTurnUpdateTurn = LastTurnUpdateTurn + TurnUpdateIntervalTurns;

            // Transitions are checked only when the change is scheduled, never again here. A
            // forced schedule therefore also skips them at this point.
            if (m_ScheduledStateType != EStateType.Invalid && HasState(m_ScheduledStateType))
            {
                DoChangeState(m_ScheduledStateType);
            }
            if (m_CurrentState != null)
            {
                if (GeneralUpdate != null)
                {
                    // This runs after the scheduled change, so it sees the new state and its
                    // payload.
                    GeneralUpdate(this, m_CurrentState.Payload, m_CurrentState);
                }
                m_CurrentState.Update(this, _deltaTurns);
            }
        }

        #endregion

        public override string ToString()
        {
            return string.Format("{0}({1})", GetType().Name, CurrentStateType);
        }
    }
}
