namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// An entity that the entity manager keeps in its bucket of updateable entities
    /// </summary>
    public interface IUpdateableEntity
    {
    }
}
