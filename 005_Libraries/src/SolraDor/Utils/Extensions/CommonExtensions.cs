using System;
using UnityEngine;
using SolraDor.Common.Tree;

namespace SolraDor.Utils.Extensions
{
    public static class GameObjectExtensions
    {
        public static void SetLayerRecursively(this GameObject _target, int newLayer)
        {
        }
    }

    public static class LayerMaskExtensions
    {
        static int BITLENGTH;
    } // class LayerMaskExtensions

    public static class NavMeshAgentExtensions
    {
        /// <summary>
        /// The default mask of -1 has every bit set as an Int32, and the default maximum height is
        /// unbounded.
        /// </summary>
        public static void SnapToMesh(this NavMeshAgent _agent, Single _maxHeight = Single.PositiveInfinity, Int32 _mask = -1)
        {
        }
    }

    /// <summary>
    /// Flag bits start at 2, not 1. All (14) is XAxis | YAxis | ZAxis, that is 2 + 4 + 8.
    /// </summary>
    [Flags]
    public enum RotationAxis
    {
        None = 0,
        XAxis = 2,
        YAxis = 4,
        ZAxis = 8,
        All = 14
    }

    /// <summary>
    /// Invalid is -1, so None keeps 0 and stays the default value. Right is 1 and Left is 2.
    /// </summary>
    public enum TurnDirection
    {
        Invalid = -1,
        None,
        Right,
        Left
    }

    public static class TransforExtensions
    {
        /// <summary>
        /// Rotate the current game object according to the constraints,
        /// exclude some rotation values to fit the needs.  
        /// </summary>
        /// <param name="_target">Eg: Vector3.zero</param>
        public static void ConstrainedLookAt(this Transform _transform, Vector3 _target, RotationAxis _axis)
        {
        }

        /// <summary>
        /// Rotate the current game object according to the constraints,
        /// exclude some rotation values to fit the needs. 
        /// </summary>
        /// <param name="_target">Eg: Camera.main.transform</param>
        [System.Diagnostics.DebuggerStepThrough]
        public static void ConstrainedLookAt(this Transform _transform, Transform _target, RotationAxis _axis)
        {
        }
    } // class TransforExtensions
} // namespace SolraDor.Utils.Extensions
