// Stand-in for Unity's UnityEngine.OffMeshLink: keeps its ends and flags.
namespace UnityEngine
{
    public sealed class OffMeshLink : Component
    {
        public bool activated { get; set; } = true;
        public bool occupied { get; set; }
        public float costOverride { get; set; } = -1f;
        public bool biDirectional { get; set; } = true;
        public int area { get; set; }
        public int navMeshLayer { get { return area; } set { area = value; } }
        public bool autoUpdatePositions { get; set; }
        public Transform startTransform { get; set; }
        public Transform endTransform { get; set; }

        public void UpdatePositions()
        {
        }
    }
}
