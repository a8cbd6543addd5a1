// Stand-in for Unity's UnityEngine.SpriteMeshType.
namespace UnityEngine
{
    public enum SpriteMeshType
    {
        FullRect,
        Tight
    }
}
