/*
 * Parkour update message carrying one direction vector, fixed by the constructor.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
    [System.Serializable]
    public class ParcourInputEvent : ParcourUpdateEvent
    {
        public ParcourInputEvent(Vector3 _direction)
        {
            Direction = _direction;
        }

        //--------------------------------------------------

        public Vector3 Direction { get; private set; }
    }
}
