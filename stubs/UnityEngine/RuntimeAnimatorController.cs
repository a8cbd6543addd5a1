// Stand-in for Unity's UnityEngine.RuntimeAnimatorController.
namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        /// <summary>
        /// This is settable here and starts as an empty array; in Unity it is read-only.
        /// </summary>
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }
}
