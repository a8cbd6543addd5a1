using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    /// <summary>
    /// Marks a bench in the level; the hotspot managers create its entity from it.
    /// </summary>
    public class BenchComponent : MonoBehaviour
    {
        /// <summary> Where one sits on the bench, in the level. </summary>
        public Vector3 SitSpot
        {
            get { return transform.position; }
        }
    }
}
