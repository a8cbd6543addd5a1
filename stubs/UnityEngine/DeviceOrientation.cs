// Stand-in for Unity's UnityEngine.DeviceOrientation.
namespace UnityEngine
{
    public enum DeviceOrientation
    {
        Unknown,
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight,
        FaceUp,
        FaceDown
    }
}
