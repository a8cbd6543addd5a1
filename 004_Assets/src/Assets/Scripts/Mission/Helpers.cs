/*
 * Static class holding two helpers for mission GameObjects: one takes shadow receive and cast
 * flags, the other a position and a rotation.
 */
using UnityEngine;

namespace Assets.Scripts.Mission
{
    public static class Helpers
    {
        private static void ApplyShadowRecieveAndCast(GameObject _go, bool _recieve, bool _cast)
        {
        }

        public static void SetTransformAndActivate(GameObject _go, Vector3 _position, Quaternion _rotation)
        {
        }
    }
}
