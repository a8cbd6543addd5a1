// Stand-in for Unity's UnityEngine.CollisionDetectionMode.
namespace UnityEngine
{
    public enum CollisionDetectionMode
    {
        Discrete,
        Continuous,
        ContinuousDynamic
    }
}
