/*
 * Types for a winged-edge structure over 2D points. Each edge refers to its two vertices, the
 * faces on its left and right, and the next and previous edges on each side. Faces list their
 * vertices and edges, and vertices list their edges. WingedEdgeData holds the edge, face and
 * vertex lists.
 */
using UnityEngine;

namespace Mission.WingedEdge
{
    public class WingedEdgeData
    {

        /// <summary>
        /// Readonly fixes only these list references; the contents of the lists can still change.
        /// </summary>
        private readonly SharedBaseLib.Core.BBList<WingedEdgeEdge> m_edges;
        private readonly SharedBaseLib.Core.BBList<WingedEdgeFace> m_faces;
        private readonly SharedBaseLib.Core.BBList<WingedEdgeVertex> m_vertices;

        public WingedEdgeData()
        {
        }

        public static void TestCase()
        {
        }

        public void AddEdge(int _indexFrom , int _indexTo )
        {
        }

        public void AddVertex(Vector2 _vertex)
        {
        }

        public void BuildData()
        {
        }

       
    }
    public class WingedEdgeEdge
    {
        public WingedEdgeVertex VertexOne;
        public WingedEdgeVertex VertexTwo;
        public WingedEdgeFace FaceLeft;
        public WingedEdgeFace FaceRight;
        public WingedEdgeEdge NextEdgeLeft;
        public WingedEdgeEdge NextEdgeRight;
        public WingedEdgeEdge PreviousEdgeLeft;
        public WingedEdgeEdge PreviousEdgeRight;

        public WingedEdgeEdge()
        {
        }

        public void ConnectEdges()
        {
        }
    }

    public class WingedEdgeFace
    {
        public SharedBaseLib.Core.BBList<WingedEdgeVertex> Vertices;
        public SharedBaseLib.Core.BBList<WingedEdgeEdge> Edges;

        public WingedEdgeFace()
        {
        }
    }

    public class WingedEdgeVertex
    {
        public SharedBaseLib.Core.BBList<WingedEdgeEdge> Edges;

        public WingedEdgeVertex()
        {
        }

        public void ConnectEdges()
        {
        }
    }
}
