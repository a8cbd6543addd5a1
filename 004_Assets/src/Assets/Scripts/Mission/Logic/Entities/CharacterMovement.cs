/*
 * Reads a character's NavMeshAgent on every access to report its velocity and its speed, and pairs
 * the speed with the EMovementSpeed whose float value lies closest to it. Nothing is cached: each
 * property looks the agent up again, and a character without an agent reports zero.
 */
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// How a character moves: the velocity and speed of its navigation agent.
    /// </summary>
    public class CharacterMovement
    {
        /// <summary>
        /// A speed: in metres per second and as the movement speed it comes nearest to
        /// </summary>
        public struct Speed
        {
            public float Value;

            public EMovementSpeed MovementSpeed;
        }

        private readonly Character m_character;

        public CharacterMovement(Character _character)
        {
            m_character = _character;
        }

        public Vector3 Velocity
        {
            get
            {
                NavMeshAgent agent = m_character.GetComponent<NavMeshAgent>();
                return agent != null ? agent.velocity : Vector3.zero;
            }
        }

        public Speed CurrentSpeed
        {
            get
            {
                NavMeshAgent agent = m_character.GetComponent<NavMeshAgent>();
                // With no agent the value is 0. NearestMovementSpeed still maps 0 to whichever
                // listed speed lies nearest zero, so the result always names a speed.
                float value = agent != null ? agent.speed : 0f;
                return new Speed { Value = value, MovementSpeed = NearestMovementSpeed(value) };
            }
        }

        private static EMovementSpeed NearestMovementSpeed(float _value)
        {
            EMovementSpeed nearest = EMovementSpeed.WalkSlow;
            float nearestDifference = float.MaxValue;
            // Linear scan over the five listed speeds, comparing each one's float value from
            // MovementSpeedUtil against the input.
            foreach (EMovementSpeed speed in new[] { EMovementSpeed.WalkSlow, EMovementSpeed.Walk, EMovementSpeed.WalkFast, EMovementSpeed.Run, EMovementSpeed.Sprint })
            {
                float difference = Mathf.Abs(MovementSpeedUtil.MovementSpeedToFloat(speed) - _value);
                // The strict comparison keeps the earlier entry on a tie, so a value exactly
                // midway between two speeds maps to the one listed first. A NaN input never passes
                // the test and leaves WalkSlow.
                if (difference < nearestDifference)
                {
                    nearestDifference = difference;
                    nearest = speed;
                }
            }
            return nearest;
        }
    }
}
