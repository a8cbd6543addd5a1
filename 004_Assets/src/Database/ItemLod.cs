using UnityEngine;

namespace Database {
    /// <summary>
    /// Shows an item's mesh near the camera and its culled mesh (a bounding billboard) beyond the cull distance.
    /// </summary>
    public class ItemLod : MonoBehaviour {
        public float CullDistance;
        public Mesh OriginalMesh;
        public Mesh CullMesh;

        MeshFilter m_meshFilter;

        void Awake() {
            m_meshFilter = GetComponent<MeshFilter>();
        }

        void LateUpdate() {
            Camera camera = Camera.main;
            // Without a main camera or a mesh filter, the current mesh is left as it is.
            if (m_meshFilter == null || camera == null) {
                return;
            }
            bool culled = Vector3.Distance(camera.transform.position, transform.position) > CullDistance;
            // Past CullDistance the cull mesh is used only if one is set; otherwise the original
            // mesh stays.
            Mesh mesh = culled && CullMesh != null ? CullMesh : OriginalMesh;
            // The mesh is assigned only when it changes, not every frame.
            if (m_meshFilter.sharedMesh != mesh) {
                m_meshFilter.sharedMesh = mesh;
            }
        }
    }
}
