/*
 * Maps each value of the movement speed enum to a fixed speed in metres per second, held in the
 * constants below. The speeds rise from slow walk to sprint.
 */
using AcierProtocol;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The speeds, in metres per second, of the movement speeds characters move at.
    /// </summary>
    public static class MovementSpeedUtil
    {
        public const float WalkSlowSpeed = 0.8f;
        public const float WalkSpeed = 1.4f;
        public const float WalkFastSpeed = 2f;
        public const float RunSpeed = 3.5f;
        public const float SprintSpeed = 5.5f;

        /// <summary>
        /// For example Run gives 3.5, so two seconds of running cover 7 metres.
        /// </summary>
        public static float MovementSpeedToFloat(EMovementSpeed _movementSpeed)
        {
            switch (_movementSpeed)
            {
                case EMovementSpeed.WalkSlow:
                    return WalkSlowSpeed;
                case EMovementSpeed.Walk:
                    return WalkSpeed;
                case EMovementSpeed.WalkFast:
                    return WalkFastSpeed;
                case EMovementSpeed.Run:
                    return RunSpeed;
                case EMovementSpeed.Sprint:
                    return SprintSpeed;
                // Any value without a case gives 0, so a distance worked out from it is 0.
                default:
                    return 0f;
            }
        }
    }
}
