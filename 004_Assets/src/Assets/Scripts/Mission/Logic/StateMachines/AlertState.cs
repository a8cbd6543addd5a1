namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// How alert an NPC is of the player.
    /// </summary>
    public enum AlertState
    {
        NONE,
        SUSPECTED,
        EXPOSED,
        CHASED
    }
}
