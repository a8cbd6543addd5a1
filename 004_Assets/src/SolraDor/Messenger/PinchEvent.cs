/*
 * A two-finger input message carrying a phase, a delta and a distance, each set once in the
 * constructor.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
    public class PinchEvent : InputEvent
    {
        public PinchEvent(InputPhase _phase, float _delta, float _distance)
            : base(2)
        {
            Phase = _phase;
            Delta = _delta;
            Distance = _distance;
        }

        public InputPhase Phase { private set; get; }
        public float Delta { private set; get; }
        public float Distance { private set; get; }
    }
}
