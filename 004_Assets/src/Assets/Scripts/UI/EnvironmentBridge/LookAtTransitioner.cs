namespace Assets.Scripts.UI.EnvironmentBridge
{
    /// <summary>
    /// Carries the camera menu's look-at point between locations.
    /// </summary>
    public class LookAtTransitioner
    {
    }
}
