using UnityEngine;

namespace Assets.Scripts.Mission.Motion
{
    /// <summary>
    /// The physical state of a character the motion code reads: whether it is falling.
    /// </summary>
    public class AiPhysicsComponent : MonoBehaviour
    {
        /// <summary> Whether the character has no ground under it. </summary>
        public bool IsFalling { set; get; }
    }
}
