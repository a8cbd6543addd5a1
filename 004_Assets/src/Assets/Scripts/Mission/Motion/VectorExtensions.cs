using UnityEngine;

namespace Assets.Scripts.Mission.Motion
{
    public static class VectorExtensions
    {
        /// <summary> The squared distance between two points. </summary>
        public static float DistanceSquared(this Vector3 _from, Vector3 _to)
        {
            return (_to - _from).sqrMagnitude;
        }
    }
}
