using Assets.Scripts.Mission.Camera;

/// <summary>
/// The camera of a cinematic assassination: it keeps the placement the cinematic gives it.
/// </summary>
public class CinematicAssassinationCameraState : CameraStateBase
{
    /// <summary>
    /// Empty override without a base call, so the base EndState never runs here.
    /// </summary>
    public override void EndState()
    {
    }
}
