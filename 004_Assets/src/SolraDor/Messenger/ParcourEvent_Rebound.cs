/*
 * Parkour message giving a wall contact point and its surface normal, both set once by the
 * constructor.
 */
using UnityEngine;

namespace SolraDor.Messenger
{
    [System.Serializable]
    public class ClimbReboundEvent : ParcourEvent
    {
        public ClimbReboundEvent(Vector3 _wallPoint, Vector3 _wallNormal)
        {
            WallPoint = _wallPoint;
            WallNormal = _wallNormal;
        }

        //--------------------------------------------------

        public Vector3 WallPoint { get; private set; }

        public Vector3 WallNormal { get; private set; }
    }
}
