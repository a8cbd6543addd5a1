namespace Assets.Scripts.Mission.AI.Helper
{
    /// <summary>
    /// What an NPC's behavior is busy with.
    /// </summary>
    public enum BehaviorActivity
    {
        IDLE,
        APPROACH
    }
}
