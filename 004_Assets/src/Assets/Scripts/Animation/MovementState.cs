/*
 * Locomotion states numbered 0 to 3: idle, moving, turning or strafing.
 */
namespace Assets.Scripts.Animation
{
    public enum MovementState
    {
        Idle = 0,
        Movement = 1,
        Turn = 2,
        Strafe = 3
    }
}
