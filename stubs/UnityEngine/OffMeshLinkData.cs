// Stand-in for Unity's UnityEngine.OffMeshLinkData.
namespace UnityEngine
{
    public struct OffMeshLinkData
    {
        public bool valid { get; set; }
        public bool activated { get; set; }
        public OffMeshLinkType linkType { get; set; }
        public Vector3 startPos { get; set; }
        public Vector3 endPos { get; set; }
        public OffMeshLink offMeshLink { get; set; }
    }
}
