namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A non-character object of the mission (static objects, projectiles, interactable objects)
    /// </summary>
    public abstract class Object : GameEntity
    {
    }
}
