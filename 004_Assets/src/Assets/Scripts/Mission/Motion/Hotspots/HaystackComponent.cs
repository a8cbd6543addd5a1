using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    /// <summary>
    /// Marks a haystack in the level; the hotspot managers create its entity from it.
    /// </summary>
    public class HaystackComponent : MonoBehaviour
    {
    }
}
