/// <summary>
/// The actor walks or runs on the ground.
/// </summary>
public class GroundLocomotion : LocomotionState
{
    /// <summary>
    /// One instance shared by every actor. The class holds no per-actor fields.
    /// </summary>
    public static readonly GroundLocomotion s_cState = new GroundLocomotion();
}
