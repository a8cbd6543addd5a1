using UnityEngine;

namespace Database {
    /// <summary>
    /// Meshes made from other meshes.
    /// </summary>
    public static class BBMeshUtility {
        /// <summary>
        /// A quad standing across the mesh's bounds (their width and height, at their centre), to draw in the mesh's place from afar.
        /// </summary>
        public static Mesh CreateBoundingBillboard(Mesh _mesh, string _name) {
            Bounds bounds = _mesh.bounds;
            Vector3 center = bounds.center;
            Vector3 extents = bounds.extents;
            Mesh billboard = new Mesh();
            billboard.name = _name;
            // The quad lies in the mesh's local XY plane at the centre's depth. For example, a
            // centre of (0,1,0) with extents of (0.5,1,2) gives corners from (-0.5,0,0) to
            // (0.5,2,0).
            billboard.vertices = new Vector3[] {
                center + new Vector3(-extents.x, -extents.y, 0f),
                center + new Vector3(extents.x, -extents.y, 0f),
                center + new Vector3(extents.x, extents.y, 0f),
                center + new Vector3(-extents.x, extents.y, 0f)
            };
            billboard.uv = new Vector2[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(1f, 1f), new Vector2(0f, 1f) };
            // Two triangles, 0-2-1 and 0-3-2. Their winding decides which side of the quad faces
            // front.
            billboard.triangles = new int[] { 0, 2, 1, 0, 3, 2 };
            // Keeps the source mesh's bounds, depth included, instead of the flat quad's own
            // bounds, so culling treats the quad like the full mesh.
            billboard.bounds = bounds;
            return billboard;
        }
    }
}
