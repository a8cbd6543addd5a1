// Stand-in for Unity's UnityEngine.LineRenderer: keeps its points, widths and colours.
namespace UnityEngine
{
    public sealed class LineRenderer : Renderer
    {
        private Vector3[] m_positions = new Vector3[0];

        public bool useWorldSpace { get; set; } = true;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool loop { get; set; }

        public int positionCount
        {
            get { return m_positions.Length; }
            set { System.Array.Resize(ref m_positions, value); }
        }

        public int numPositions
        {
            get { return positionCount; }
            set { positionCount = value; }
        }

        public void SetVertexCount(int count) { positionCount = count; }
        public void SetPosition(int index, Vector3 position) { m_positions[index] = position; }
        public Vector3 GetPosition(int index) { return m_positions[index]; }
        public void SetPositions(Vector3[] positions) { m_positions = (Vector3[])positions.Clone(); }
        public int GetPositions(Vector3[] positions) { System.Array.Copy(m_positions, positions, System.Math.Min(positions.Length, m_positions.Length)); return m_positions.Length; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
    }
}
