// Stand-in for Unity's UnityEngine.NavMeshTriangulation (empty: the stand-in has no baked mesh).
namespace UnityEngine
{
    public struct NavMeshTriangulation
    {
        public Vector3[] vertices;
        public int[] indices;
        public int[] areas;
    }
}
