using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    /// <summary>
    /// Marks a rooftop garden in the level; the hotspot managers create its entity from it.
    /// </summary>
    public class RooftopHideComponent : MonoBehaviour
    {
    }
}
