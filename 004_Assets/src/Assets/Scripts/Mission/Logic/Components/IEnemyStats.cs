namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Stats of an enemy character
    /// </summary>
    public interface IEnemyStats : IEntityStats
    {
    }
}
