using UnityEngine;

namespace SolraDor.Messenger
{
    /// <summary>
    /// Define an event signifying we have finished traversing a link.
    /// </summary>
    public class TraverseLinkFinishedEvent : Message
    {
        /// <summary>
        /// Counterpart of TraverseLinkStartedEvent; TargetPosition is fixed once built.
        /// </summary>
        public TraverseLinkFinishedEvent(Vector3 _targetPosition)
        {
            TargetPosition = _targetPosition;
        }

        //--------------------------------------------------------

        public Vector3 TargetPosition { get; private set; }
    }
}
