/*
 * A two-finger input message carrying a phase, a rotation delta and a total rotation, each set
 * once in the constructor and read-only afterwards.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
    public class TwistEvent : InputEvent
    {
        public TwistEvent(InputPhase _phase, float _deltaRotation, float _totalRotation)
            : base(2)
        {
            Phase = _phase;
            DeltaRotation = _deltaRotation;
            TotalRotation = _totalRotation;
        }

        public float DeltaRotation { private set; get; }
        public float TotalRotation { private set; get; }
        public InputPhase Phase { private set; get; }
    }
}
