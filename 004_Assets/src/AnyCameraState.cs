using Assets.Scripts.Mission.Camera;

/// <summary>
/// The state a camera takes when any placement will do: it keeps its current placement.
/// </summary>
public class AnyCameraState : CameraStateBase
{
    /// <summary>
    /// Leaving needs no cleanup, because this state changes nothing.
    /// </summary>
    public override void EndState()
    {
    }
}
