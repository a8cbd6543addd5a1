using UnityEngine;

namespace SolraDor.Messenger
{
    /// <summary>
    /// Define an event signifying we have started traversing a link.
    /// </summary>
    public class TraverseLinkStartedEvent : Message
    {
        /// <summary>
        /// Counterpart of TraverseLinkFinishedEvent; TargetPosition is fixed once built.
        /// </summary>
        public TraverseLinkStartedEvent( Vector3 _targetPosition ) 
        { 
            TargetPosition = _targetPosition;
        }

        //-------------------------------------------------------------

        public Vector3 TargetPosition { get; private set; }
    }
}
