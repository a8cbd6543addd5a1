namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player is chased.
    /// </summary>
    public class EnterChasedEvent : SatelliteEvent
    {
    }
}
