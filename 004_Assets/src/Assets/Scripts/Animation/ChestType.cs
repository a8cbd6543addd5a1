/*
 * Chest-opening poses, either on the ground (0) or elevated (1).
 */
namespace Assets.Scripts.Animation
{
    public enum ChestType
    {
        OpenChestGround = 0,
        OpenChestElevated = 1
    }
}
