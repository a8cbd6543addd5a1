namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Stats of a character that takes part in conflicts
    /// </summary>
    public interface ICharacterConflictStatsCarrier : IEntityStats
    {
    }
}
