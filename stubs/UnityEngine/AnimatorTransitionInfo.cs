// Stand-in for Unity's UnityEngine.AnimatorTransitionInfo: the stand-in's Animator is never in a transition.
namespace UnityEngine
{
    public struct AnimatorTransitionInfo
    {
        public bool IsName(string name) { return false; }
        public bool IsUserName(string name) { return false; }
        public int fullPathHash { get { return 0; } }
        public int nameHash { get { return 0; } }
        public int userNameHash { get { return 0; } }
        public float normalizedTime { get { return 0f; } }
        public bool anyState { get { return false; } }
    }
}
