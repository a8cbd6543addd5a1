using UnityEngine;

namespace SolraDor.Messenger
{
    /// <summary>
    /// A finger held still on the screen long enough to select what is under it.
    /// </summary>
    public class SelectEvent : InputEvent
    {
        /// <summary>
        /// Passes 1 to the base, as the swipe, tap and touch events do.
        /// </summary>
        public SelectEvent(Vector2 _position, EFingerId _fingerId)
            : base(1)
        {
            Position = _position;
            FingerId = _fingerId;
        }

        public Vector2 Position { get; private set; }
        public EFingerId FingerId { get; private set; }
    }
}
