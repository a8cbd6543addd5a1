// Stand-in for Unity's UnityEngine.NavMeshPath: its corners and status.
namespace UnityEngine
{
    public sealed class NavMeshPath
    {
        internal Vector3[] m_corners = new Vector3[0];

        public Vector3[] corners { get { return (Vector3[])m_corners.Clone(); } }
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;

        public int GetCornersNonAlloc(Vector3[] results)
        {
            int n = System.Math.Min(results.Length, m_corners.Length);
            System.Array.Copy(m_corners, results, n);
            return n;
        }

        public void ClearCorners()
        {
            m_corners = new Vector3[0];
            status = NavMeshPathStatus.PathInvalid;
        }
    }
}
