namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player is suspected.
    /// </summary>
    public class EnterSuspectedEvent : SatelliteEvent
    {
    }
}
