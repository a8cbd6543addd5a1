// Stand-in for Unity's UnityEngine.RigidbodyInterpolation.
namespace UnityEngine
{
    public enum RigidbodyInterpolation
    {
        None,
        Interpolate,
        Extrapolate
    }
}
