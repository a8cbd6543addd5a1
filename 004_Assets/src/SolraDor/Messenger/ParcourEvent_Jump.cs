/*
 * Parkour message carrying only the world position to land on, set by its constructor.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
    [System.Serializable]
    public class JumpAnywhereEvent : ParcourEvent
    {
        public JumpAnywhereEvent(Vector3 _landPosition)
        {
            LandPosition = _landPosition;
        }

        //--------------------------------------------------

        public Vector3 LandPosition { get; private set; }
    }
}
