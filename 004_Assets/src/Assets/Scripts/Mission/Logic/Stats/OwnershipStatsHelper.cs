namespace Assets.Scripts.Mission.Logic.Stats
{
    /// <summary>
    ///     The stats helper of an owned entity's stats: it names no range of its own
    /// </summary>
    public class OwnershipStatsHelper : StatsHelper<OwnershipStatsHelper>
    {
    }
}
