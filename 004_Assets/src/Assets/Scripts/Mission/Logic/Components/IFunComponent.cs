namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// A component of a "fun" object of the mission that the player can interact with (a codex page...).
    /// </summary>
    public interface IFunComponent
    {
    }
}
