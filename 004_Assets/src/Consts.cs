/// <summary>
/// Constants of the character movement.
/// </summary>
public static class Consts
{
    /// <summary>
    /// Largest angle, in degrees, between the ground normal and the character's up direction that the foot IK follows.
    /// </summary>
    public const float CharacterClimbMovementIKNormalLimit = 45f;

    /// <summary>
    /// Share of the foot IK weight given to the foot's rotation.
    /// </summary>
    public const float CharacterClimbMovementIKRotationWeight = 0.5f;
}
