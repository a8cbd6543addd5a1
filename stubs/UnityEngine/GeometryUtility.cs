// Stand-in for Unity's UnityEngine.GeometryUtility: frustum planes and box tests, computed for real.
namespace UnityEngine
{
    public static class GeometryUtility
    {
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            return CalculateFrustumPlanes(camera.projectionMatrix * camera.worldToCameraMatrix);
        }

        public static Plane[] CalculateFrustumPlanes(Matrix4x4 m)
        {
            Vector4 r0 = m.GetRow(0), r1 = m.GetRow(1), r2 = m.GetRow(2), r3 = m.GetRow(3);
            return new[] { Make(r3 + r0), Make(r3 - r0), Make(r3 + r1), Make(r3 - r1), Make(r3 + r2), Make(r3 - r2) };
        }

        private static Plane Make(Vector4 v)
        {
            var n = new Vector3(v.x, v.y, v.z);
            float mag = n.magnitude;
            return mag > 0f ? new Plane(n / mag, v.w / mag) : new Plane(Vector3.up, 0f);
        }

        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            foreach (Plane p in planes)
            {
                Vector3 n = p.normal, c = bounds.center, e = bounds.extents;
                float r = e.x * Mathf.Abs(n.x) + e.y * Mathf.Abs(n.y) + e.z * Mathf.Abs(n.z);
                if (p.GetDistanceToPoint(c) < -r)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether a sphere (grown by a margin) comes within the given squared distance of an axis-aligned cube
        /// (center and half size).
        /// </summary>
        public static bool SphereBoxOverlap(Vector3 sphereCenter, float sphereRadius, float sphereMargin,
                                            Vector3 boxCenter, float boxHalfSize, float maxDistanceSqr)
        {
            var closest = new Vector3(
                Mathf.Clamp(sphereCenter.x, boxCenter.x - boxHalfSize, boxCenter.x + boxHalfSize),
                Mathf.Clamp(sphereCenter.y, boxCenter.y - boxHalfSize, boxCenter.y + boxHalfSize),
                Mathf.Clamp(sphereCenter.z, boxCenter.z - boxHalfSize, boxCenter.z + boxHalfSize));
            float distance = (sphereCenter - closest).magnitude - (sphereRadius + sphereMargin);
            return distance <= 0f || distance * distance <= maxDistanceSqr;
        }
    }
}
