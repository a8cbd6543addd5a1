/*
 * Base input message that records how many fingers produced it; FingerCount is set once, in the
 * constructor.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
    public abstract class InputEvent : Message
    {
        int m_fingerCount;

        public InputEvent(int _fingerCount)
        {
            FingerCount = _fingerCount;
        }

        public enum InputPhase
        {
            None,
            Started,
            Updated,
            Ended
        }

        public int FingerCount { private set { m_fingerCount = value; } get { return m_fingerCount; } }
    }
}
