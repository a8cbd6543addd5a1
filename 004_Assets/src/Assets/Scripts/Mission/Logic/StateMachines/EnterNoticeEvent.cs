namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player is noticed (an NPC's awareness of the player rises from none).
    /// </summary>
    public class EnterNoticeEvent : SatelliteEvent
    {
    }
}
