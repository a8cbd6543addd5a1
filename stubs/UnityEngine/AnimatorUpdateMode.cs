// Stand-in for Unity's UnityEngine.AnimatorUpdateMode.
namespace UnityEngine
{
    public enum AnimatorUpdateMode
    {
        Normal,
        AnimatePhysics,
        UnscaledTime
    }
}
