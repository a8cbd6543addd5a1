/// <summary>
/// The actor, chased, is led along.
/// </summary>
public class AssistedChase : LocomotionState
{
    /// <summary>
    /// Single shared instance, created once when the class is first used.
    /// </summary>
    public static readonly AssistedChase s_cState = new AssistedChase();
}
