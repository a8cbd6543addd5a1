// Stand-in for Unity 4's UnityEngine.AnimationInfo.
namespace UnityEngine
{
    public struct AnimationInfo
    {
        public AnimationClip clip { get; set; }
        public float weight { get; set; }
    }
}
