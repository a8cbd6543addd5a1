// Stand-in for Unity's UnityEngine.RaycastHit (the stand-in's Physics never fills one).
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public int triangleIndex { get; set; }
        public Vector3 barycentricCoordinate { get; set; }
        public Vector2 textureCoord { get; set; }
        /// <summary>
        /// Always gives the collider's transform; Unity gives the attached rigidbody's transform
        /// first when there is one.
        /// </summary>
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }
}
