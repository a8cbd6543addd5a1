/*
 * Keeps recorded inputs in a list in insertion order: PushBack appends at the end, PopFront takes
 * from the start, and the indexer reads any position without removing it.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The recorded inputs in the order they were made.
    /// </summary>
    public class RecordedInputQueue
    {
        private readonly List<RecordedInput> m_inputs = new List<RecordedInput>();

        public int Count
        {
            get { return m_inputs.Count; }
        }

        public RecordedInput this[int _index]
        {
            get { return m_inputs[_index]; }
        }

        public void PushBack(RecordedInput _input)
        {
            m_inputs.Add(_input);
        }

        public RecordedInput PopFront()
        {
            // Needs Count above zero, since indexing an empty list throws; RemoveAt(0) then shifts
            // every later input down one place.
            var input = m_inputs[0];
            m_inputs.RemoveAt(0);
            return input;
        }
    }
}
