namespace Assets.Scripts.UI.EnvironmentBridge
{
    /// <summary>
    /// Carries the camera menu's camera position between locations.
    /// </summary>
    public class PositionTransitioner
    {
    }
}
