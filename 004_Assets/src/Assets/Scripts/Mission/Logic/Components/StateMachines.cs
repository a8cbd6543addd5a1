using System.Collections.ObjectModel;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Components
{
    public abstract class StateMachines : TurnUpdateableComponent, IStateMachines
    {
        #region properties
        
        private readonly BBList<IStateMachine> m_StateMachines;

        private readonly IStateMachine[] m_StateMachinesByType;

        private readonly ReadOnlyCollection<IStateMachine> m_ReadOnlyStateMachines;

        /// <summary>
        /// The entity the state machines belong to (the entity of the wrapper the component is attached with).
        /// </summary>
        public IEntity OwnerEntity { get; private set; }

        #endregion

        protected StateMachines()
        {
            m_StateMachines = new BBList<IStateMachine>();
            // One slot per machine type, indexed by the enum value and sized by Count.
            m_StateMachinesByType = new IStateMachine[(int)EStateMachineType.Count];
            // A live read-only view: it shows later additions and the clearing on detach.
            m_ReadOnlyStateMachines = m_StateMachines.AsReadOnly();
        }

        /// <summary>
        /// Adds a state machine and attaches it to its owner: <paramref name="_owner"/>, or else the entity.
        /// </summary>
        protected T Add<T>(T _stateMachine, object _owner = null) where T : class, IStateMachine
        {
            m_StateMachines.Add(_stateMachine);
            // A machine of type Invalid or out of range is still listed and updated but cannot be
            // fetched by type; a second machine of one type replaces the first in the lookup.
            if (_stateMachine.Type > EStateMachineType.Invalid && _stateMachine.Type < EStateMachineType.Count)
            {
                m_StateMachinesByType[(int)_stateMachine.Type] = _stateMachine;
            }
            // Without an owner, the machine attaches to OwnerEntity, which is set by Attach;
            // adding before Attach passes null.
            _stateMachine.AttachTo(_owner ?? OwnerEntity);
            return _stateMachine;
        }

        /// <summary>
        /// The state machine of the type, as T; null when there is none.
        /// </summary>
        public T GetStateMachine<T>(EStateMachineType _type) where T : class, IStateMachine
        {
            // An out-of-range type and a machine that is not a T both give null.
            return _type > EStateMachineType.Invalid && _type < EStateMachineType.Count ? m_StateMachinesByType[(int)_type] as T : null;
        }

        /// <summary>
        /// What the machines are about to change to, as the rules compare it: the machines themselves.
        /// </summary>
        public StateMachines NextStateComparer
        {
            get { return this; }
        }

        /// <summary>
        /// Whether the machine of the type is scheduled to change to the state next.
        /// </summary>
        public bool HasNextState(EStateMachineType _type, EStateType _stateType)
        {
            IStateMachine stateMachine = GetStateMachine<IStateMachine>(_type);
            return stateMachine != null && stateMachine.ScheduledStateType == _stateType;
        }

        /// <summary>
        /// Takes the entity the machines belong to from the wrapper; the subclasses then add their machines.
        /// </summary>
        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
            base.Attach(_wrapperComponent);
            // The component's own entity is preferred; the wrapper's is taken only when it is
            // null.
            OwnerEntity = Entity ?? (_wrapperComponent != null ? _wrapperComponent.Entity : null);
        }

        public override void Detach()
        {
            base.Detach();
            // Machines are detached before the list and the lookup are cleared, so a later Attach
            // starts empty.
            foreach (var stateMachine in m_StateMachines)
            {
                stateMachine.Detach();
            }
            m_StateMachines.Clear();
            System.Array.Clear(m_StateMachinesByType, 0, m_StateMachinesByType.Length);
        }

        public override void OnRegistered()
        {
            base.OnRegistered();
            foreach (var stateMachine in m_StateMachines)
            {
                stateMachine.OnRegistered();
            }
        }

        public override void OnUnregistered()
        {
            base.OnUnregistered();
            foreach (var stateMachine in m_StateMachines)
            {
                stateMachine.OnUnregistered();
            }
        }
        

        /// <summary>
        /// Updates all managed state machines.
        /// </summary>
        public sealed override void DoTurnUpdate(int _deltaTurns)
        {
            base.DoTurnUpdate(_deltaTurns);
            foreach (var stateMachine in m_StateMachines)
            {
                stateMachine.DoTurnUpdate(_deltaTurns);
            }
        }
    }
}
