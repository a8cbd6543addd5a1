using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Mission.Environment
{
    /// <summary>
    /// A flock of pigeons flying along a path: once started, it moves from point to point of the path, covering the
    /// path's total length in a flight.
    /// </summary>
    public class PigeonController : MonoBehaviour
    {
        /// <summary>
        /// Seconds a flight of TotalPath takes at the speed Update derives.
        /// </summary>
        private const float FlightDuration = 20f;

        public bool StartFlocking;

        public float TotalPath;

        public List<Vector3> PathPoints;

        public bool IsStartPathMove;

        private int m_nextPoint;

        private void Update()
        {
            // Idle until a path is given and IsStartPathMove is set; stops after the last point.
            if (!IsStartPathMove || PathPoints == null || m_nextPoint >= PathPoints.Count)
            {
                return;
            }
            // Speed is TotalPath / FlightDuration per second: a TotalPath of 100 moves 5 units per
            // second.
            float step = TotalPath / FlightDuration * Time.deltaTime;
            Vector3 target = PathPoints[m_nextPoint];
            // MoveTowards never overshoots, so the pigeons land exactly on the target.
            transform.position = Vector3.MoveTowards(transform.position, target, step);
            if (transform.position == target)
            {
                // Next frame heads for the next point; past the last one Update returns early.
                ++m_nextPoint;
            }
        }
    }
}
