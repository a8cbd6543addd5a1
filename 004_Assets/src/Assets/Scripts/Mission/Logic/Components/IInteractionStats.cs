namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Stats of an entity that can be interacted with
    /// </summary>
    public interface IInteractionStats : IEntityStats
    {
    }
}
