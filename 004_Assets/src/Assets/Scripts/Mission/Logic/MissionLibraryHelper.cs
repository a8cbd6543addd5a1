using AcierProtocol;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// Values of the mission's library of movements.
    /// </summary>
    public static class MissionLibraryHelper
    {
        /// <summary>
        /// The distance a character covers in a second at the movement speed (when no animation tells it).
        /// </summary>
        public static float MovementSpeedToDistance(EMovementSpeed _movementSpeed)
        {
            return MovementSpeedUtil.MovementSpeedToFloat(_movementSpeed);
        }
    }
}
