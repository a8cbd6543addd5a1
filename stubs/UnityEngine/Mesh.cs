// Stand-in for Unity's UnityEngine.Mesh: keeps its vertices, triangles and attributes.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Triangles are kept per submesh and copied on get and set, with no check that indices fit the
    /// vertices, unlike Unity, which rejects out-of-range indices. isReadable is always true,
    /// SetIndices ignores its topology, and UV channels above 1 also go to uv2. Clear keeps
    /// tangents and uv2. RecalculateTangents and UploadMeshData do nothing, unlike Unity.
    /// </summary>
    public sealed class Mesh : Object
    {
        private readonly List<int[]> m_subMeshes = new List<int[]> { new int[0] };

        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
        public Bounds bounds { get; set; }
        public int vertexCount { get { return vertices.Length; } }
        public bool isReadable { get { return true; } }

        public int[] triangles
        {
            get { return (int[])m_subMeshes[0].Clone(); }
            set { m_subMeshes[0] = (int[])value.Clone(); }
        }

        public int subMeshCount
        {
            get { return m_subMeshes.Count; }
            set
            {
                while (m_subMeshes.Count < value) { m_subMeshes.Add(new int[0]); }
                while (m_subMeshes.Count > value && m_subMeshes.Count > 1) { m_subMeshes.RemoveAt(m_subMeshes.Count - 1); }
            }
        }

        public int[] GetTriangles(int submesh) { return (int[])m_subMeshes[submesh].Clone(); }
        public void SetTriangles(int[] triangles, int submesh) { subMeshCount = System.Math.Max(subMeshCount, submesh + 1); m_subMeshes[submesh] = (int[])triangles.Clone(); }
        public int[] GetIndices(int submesh) { return GetTriangles(submesh); }
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { SetTriangles(indices, submesh); }
        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) { uv = uvs.ToArray(); } else { uv2 = uvs.ToArray(); } }
        public void SetColors(List<Color> inColors) { colors = inColors.ToArray(); }

        public void Clear()
        {
            vertices = new Vector3[0];
            normals = new Vector3[0];
            uv = new Vector2[0];
            colors = new Color[0];
            m_subMeshes.Clear();
            m_subMeshes.Add(new int[0]);
        }

        public void Clear(bool keepVertexLayout) { Clear(); }

        public void RecalculateBounds()
        {
            if (vertices.Length == 0)
            {
                bounds = new Bounds();
                return;
            }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices)
            {
                b.Encapsulate(v);
            }
            bounds = b;
        }

        public void RecalculateNormals()
        {
            var n = new Vector3[vertices.Length];
            foreach (int[] tris in m_subMeshes)
            {
                for (int i = 0; i + 2 < tris.Length; i += 3)
                {
                    Vector3 f = Vector3.Cross(vertices[tris[i + 1]] - vertices[tris[i]], vertices[tris[i + 2]] - vertices[tris[i]]);
                    n[tris[i]] += f;
                    n[tris[i + 1]] += f;
                    n[tris[i + 2]] += f;
                }
            }
            for (int i = 0; i < n.Length; i++)
            {
                n[i] = n[i].normalized;
            }
            normals = n;
        }

        public void RecalculateTangents() { }
        public void Optimize() { }
        public void MarkDynamic() { }
        public void UploadMeshData(bool markNoLogerReadable) { }
    }
}
