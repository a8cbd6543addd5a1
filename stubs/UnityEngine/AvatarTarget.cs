// Stand-in for Unity's UnityEngine.AvatarTarget.
namespace UnityEngine
{
    public enum AvatarTarget
    {
        Root,
        Body,
        LeftFoot,
        RightFoot,
        LeftHand,
        RightHand
    }
}
