namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player is exposed.
    /// </summary>
    public class EnterExposedEvent : SatelliteEvent
    {
    }
}
