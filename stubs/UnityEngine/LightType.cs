// Stand-in for Unity's UnityEngine.LightType.
namespace UnityEngine
{
    public enum LightType
    {
        Spot,
        Directional,
        Point,
        Area
    }
}
