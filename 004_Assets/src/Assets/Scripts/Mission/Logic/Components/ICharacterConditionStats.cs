namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Stats of a character that has a condition (health)
    /// </summary>
    public interface ICharacterConditionStats : IEntityStats
    {
    }
}
