/*
 * Creates a Patrol in Start and advances it by the frame time in each Update. In the editor,
 * selecting the object draws the waypoints of the Patrol component found on it as spheres joined
 * by lines.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    public class DebugPatrolBehavior : MonoBehaviour
    {
        public int m_memberCount = 0;

        private Patrol m_patrol;
        // Use this for initialization
        void Start () {
            m_patrol = new Patrol();
            UtilityBehFuncs.MakeAfterAwake(m_patrol, gameObject);
        }
	
        // Update is called once per frame
        void Update () {
            m_patrol.OnUpdate(Time.deltaTime);
        }

        public void OnDrawGizmosSelected()
        {
            m_memberCount = 0;
            var patrol = GetComponent<Patrol>();
        
            if(patrol !=null && patrol.Waypoints.Count > 0)
            {
                // Starting from the last waypoint closes the loop: waypoints A, B, C are joined as
                // C–A, A–B, B–C.
                Vector3 lastWaypointPosition = patrol.Waypoints[patrol.Waypoints.Count - 1];

                foreach (Vector3 point in patrol.Waypoints)
                {
                    Gizmos.DrawSphere(point,0.1f);
                    Gizmos.DrawLine(lastWaypointPosition, point);
                    lastWaypointPosition = point;
                }
            }
        }
    }
}
