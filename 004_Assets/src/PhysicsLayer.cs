/// <summary>
/// The physics layers of the mission's colliders; the value is the Unity layer index.
/// </summary>
public enum PhysicsLayer
{
    DEFAULT = 0,
    /// <summary>
    /// Indices 1 to 7 are Unity's built-in layers, so the mission's layers start at 8.
    /// </summary>
    TERRAIN = 8,
    WALL = 9,
    ENTITY = 10,
    NPC_VIRTUEL = 11
}
