namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player, unnoticed until now, is noticed.
    /// </summary>
    public class NoticedEvent : SatelliteEvent
    {
    }
}
