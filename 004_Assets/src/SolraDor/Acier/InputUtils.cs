using System;
using UnityEngine;

namespace SolraDor.Acier
{
    /// <summary>
    /// Helpers of the input interpreters: what a touch hits and the highlight of touched objects.
    /// </summary>
    public static class InputUtils
    {
        /// <summary>
        /// Sorts ascending by hit distance, so index 0 is the nearest hit.
        /// </summary>
        private static readonly Comparison<RaycastHit> s_distanceComparer = (_a, _b) => _a.distance.CompareTo(_b.distance);

        /// <summary>
        /// Turns the highlight (outline) of the object on or off.
        /// </summary>
        public static void HighlightObject(GameObject _object, bool _on = true)
        {
            if (_object == null)
            {
                return;
            }

            if (_on)
            {
                OutlineEffect.cameraAdd(_object);
            }
            else
            {
                OutlineEffect.cameraDenunciate(_object);
            }
        }

        /// <summary>
        /// Casts the ray into the given layers; the hits come nearest first. False when nothing is hit.
        /// </summary>
        public static bool CheckRaytrace(Ray _ray, out RaycastHit[] _hits, int layerMask)
        {
            _hits = Physics.RaycastAll(_ray, Mathf.Infinity, layerMask);
            // Physics.RaycastAll gives its hits in no set order, hence the sort. On no hit the
            // array is empty, not null, and false is returned.
            Array.Sort(_hits, s_distanceComparer);
            return _hits.Length > 0;
        }
    }
}
