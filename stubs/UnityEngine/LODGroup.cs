// Stand-in for Unity's UnityEngine.LODGroup: keeps its levels and the level forced on it.
namespace UnityEngine
{
    public class LODGroup : Component
    {
        private LOD[] m_lods = new LOD[0];

        public bool enabled { get; set; } = true;
        public Vector3 localReferencePoint { get; set; }
        public float size { get; set; } = 1f;
        public int lodCount { get { return m_lods.Length; } }
        public bool animateCrossFading { get; set; }
        public int ForcedLevel { get; private set; } = -1;

        public LOD[] GetLODs() { return (LOD[])m_lods.Clone(); }
        public void SetLODs(LOD[] lods) { m_lods = (LOD[])lods.Clone(); }
        /// <summary>
        /// Only records the index. Unity renders that level, and -1 returns to automatic selection.
        /// </summary>
        public void ForceLOD(int index) { ForcedLevel = index; }
        public void RecalculateBounds() { }
    }
}
