namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player is no longer exposed.
    /// </summary>
    public class ExitExposedEvent : SatelliteEvent
    {
    }
}
