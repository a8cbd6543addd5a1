namespace Assets.Scripts.Mission.Logic.Stats.Buffs
{
    /// <summary>
    /// Stats whose values buffs change.
    /// </summary>
    public interface IStatsContainer
    {
        BuffableValue<T> GetValue<T>(StatTypes.EStatType _statType) where T : struct;
    }
}
