// Stand-in for Unity's UnityEngine.Renderer: keeps its materials and flags.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] m_sharedMaterials = new Material[0];
        private bool m_instanced;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Means enabled and active here, unlike Unity, where it means seen by some camera.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public bool receiveShadows { get; set; } = true;
        public bool castShadows { get; set; } = true;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int lightmapIndex { get; set; } = -1;
        /// <summary>
        /// A zero-size box at the transform position, whereas Unity gives the world-space bounds of
        /// the rendered geometry.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public Material sharedMaterial
        {
            get { return m_sharedMaterials.Length > 0 ? m_sharedMaterials[0] : null; }
            set { m_sharedMaterials = new[] { value }; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_sharedMaterials.Clone(); }
            set { m_sharedMaterials = value ?? new Material[0]; m_instanced = false; }
        }

        /// <summary>As Unity: the first use gives this renderer its own copies of the materials.</summary>
        public Material[] materials
        {
            get
            {
                if (!m_instanced)
                {
                    for (int i = 0; i < m_sharedMaterials.Length; i++)
                    {
                        if (m_sharedMaterials[i] != null)
                        {
                            m_sharedMaterials[i] = new Material(m_sharedMaterials[i]);
                        }
                    }
                    m_instanced = true;
                }
                return (Material[])m_sharedMaterials.Clone();
            }
            set { m_sharedMaterials = value ?? new Material[0]; m_instanced = true; }
        }

        public Material material
        {
            get
            {
                Material[] all = materials;
                return all.Length > 0 ? all[0] : null;
            }
            set { materials = new[] { value }; }
        }

        /// <summary>
        /// Property blocks are ignored: Set stores nothing and Get fills nothing, unlike Unity.
        /// </summary>
        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
        }

        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
        }
    }
}
