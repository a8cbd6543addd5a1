using UnityEngine;

namespace Assets.Scripts.Mission.Motion
{
    /// <summary>
    /// The motion of a character: the velocity it moves with, from its locomotion and from outside pushes.
    /// </summary>
    public class AiMotionComponent : MonoBehaviour
    {
        /// <summary> The character's total velocity, in world units per second. </summary>
        public Vector3 TotalVelocity { set; get; }
    }
}
