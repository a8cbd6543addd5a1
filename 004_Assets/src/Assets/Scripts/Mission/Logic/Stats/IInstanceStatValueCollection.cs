namespace Assets.Scripts.Mission.Logic.Stats
{
    /// <summary>
    ///     Stat value collection of an entity instance
    /// </summary>
    public interface IInstanceStatValueCollection : IStatValueCollection
    {
    }
}
