using UnityEngine;

namespace SolraDor.Messenger
{
    /// <summary>
    /// A finger touching the screen: where, in which phase, which finger.
    /// </summary>
    public class TouchEvent : InputEvent
    {
        /// <summary>
        /// Phase, position and finger are stored as given and cannot change after construction.
        /// </summary>
        public TouchEvent(InputPhase _phase, Vector2 _position, EFingerId _fingerId)
            : base(1)
        {
            Phase = _phase;
            Position = _position;
            FingerId = _fingerId;
        }

        public InputPhase Phase { get; private set; }
        public Vector2 Position { get; private set; }
        public EFingerId FingerId { get; private set; }
    }
}
