namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// The side an NPC stands on: the guards fight the player, the civilians don't.
    /// </summary>
    public enum EnemyFaction
    {
        Guard,
        Civilian
    }
}
