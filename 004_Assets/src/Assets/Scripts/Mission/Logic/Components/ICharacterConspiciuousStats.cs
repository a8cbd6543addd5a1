namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Stats of a character whose conspicuousness is tracked
    /// </summary>
    public interface ICharacterConspiciuousStats : IEntityStats
    {
    }
}
