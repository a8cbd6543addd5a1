namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player is attacked.
    /// </summary>
    public class EnterAttackedEvent : SatelliteEvent
    {
    }
}
