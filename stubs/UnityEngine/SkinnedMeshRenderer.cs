// Stand-in for Unity's UnityEngine.SkinnedMeshRenderer: keeps its mesh and bones.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public SkinQuality quality { get; set; }
        public bool updateWhenOffscreen { get; set; }
        public Bounds localBounds { get; set; }

        /// <summary>
        /// BakeMesh leaves the mesh untouched; blend shape weights are not kept.
        /// </summary>
        public void BakeMesh(Mesh mesh)
        {
        }

        public float GetBlendShapeWeight(int index)
        {
            return 0f;
        }

        public void SetBlendShapeWeight(int index, float value)
        {
        }
    }
}
