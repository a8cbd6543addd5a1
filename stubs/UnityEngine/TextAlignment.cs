// Stand-in for Unity's UnityEngine.TextAlignment.
namespace UnityEngine
{
    public enum TextAlignment
    {
        Left,
        Center,
        Right
    }
}
