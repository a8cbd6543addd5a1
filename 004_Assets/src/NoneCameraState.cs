using Assets.Scripts.Mission.Camera;

/// <summary>
/// No camera state: the camera stays where it is.
/// </summary>
public class NoneCameraState : CameraStateBase
{
    /// <summary>
    /// Ending this state leaves the camera where it is.
    /// </summary>
    public override void EndState()
    {
    }
}
