// Stand-in for Unity's UnityEngine.MeshFilter.
namespace UnityEngine
{
    public sealed class MeshFilter : Component
    {
        private Mesh m_mesh;

        public Mesh sharedMesh { get; set; }

        /// <summary>As Unity: the first use gives this filter its own copy of the shared mesh.</summary>
        public Mesh mesh
        {
            get
            {
                if (m_mesh == null)
                {
                    m_mesh = sharedMesh != null ? Instantiate(sharedMesh) : new Mesh();
                    sharedMesh = m_mesh;
                }
                return m_mesh;
            }
            set
            {
                m_mesh = value;
                sharedMesh = value;
            }
        }
    }
}
