// Stand-in for Unity's UnityEngine.DeviceType.
namespace UnityEngine
{
    public enum DeviceType
    {
        Unknown,
        Handheld,
        Console,
        Desktop
    }
}
