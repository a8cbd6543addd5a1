// Stand-in for Unity's UnityEngine.AvatarIKGoal.
namespace UnityEngine
{
    public enum AvatarIKGoal
    {
        LeftFoot,
        RightFoot,
        LeftHand,
        RightHand
    }
}
