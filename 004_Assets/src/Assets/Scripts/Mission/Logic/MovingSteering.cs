using AcierProtocol;
using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// Steers a moving character's animation: plays the movement at the speed the character moves at.
    /// </summary>
    public class MovingSteering : MonoBehaviour
    {
        /// <summary>
        /// Degrees per second the character turns at when it turns around
        /// </summary>
        public float TurnAroundTurnRate = 180f;

        public void PlayAnimation(CharacterDefinition _profile, EMovementSpeed _movementSpeed)
        {
            Animator animator = GetComponent<Animator>();
            if (animator != null)
            {
                animator.SetCurrentSpeed(MovementSpeedUtil.MovementSpeedToFloat(_movementSpeed));
            }
        }
    }
}
