using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A set of awareness states (a prototype each), found by their state type.
    /// </summary>
    public class AwarenessStates : IEnumerable<State<AwareInteractionCharacter>>
    {
        private readonly List<State<AwareInteractionCharacter>> m_states = new List<State<AwareInteractionCharacter>>();

        public AwarenessStates(params EStateType[] _stateTypes)
        {
            foreach (var stateType in _stateTypes)
            {
                m_states.Add(new State<AwareInteractionCharacter> { StateType = stateType });
            }
        }

        /// <summary>
        /// The state of the given state type (its value), null if the set has none.
        /// </summary>
        public State<AwareInteractionCharacter> this[int _stateType]
        {
            get { return m_states.Find(_state => (int)_state.StateType == _stateType); }
        }

        public IEnumerator<State<AwareInteractionCharacter>> GetEnumerator()
        {
            return m_states.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
