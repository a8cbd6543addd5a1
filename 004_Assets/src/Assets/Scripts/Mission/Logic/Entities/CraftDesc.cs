using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A frame in the world: a position, the forward (at) and the right (orthogonal) direction.
    /// </summary>
    public struct CraftDesc
    {
        public Vector3 Position;
        public Vector3 AtDir;
        public Vector3 OrtDir;

        /// <summary>
        /// The frame of the transform (the origin along the world's axes without one).
        /// </summary>
        public CraftDesc(Transform _transform)
        {
            Position = _transform != null ? _transform.position : Vector3.zero;
            AtDir = _transform != null ? _transform.forward : Vector3.forward;
            OrtDir = _transform != null ? _transform.right : Vector3.right;
        }
    }
}
