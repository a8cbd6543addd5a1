namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A codex page placed in the mission that the player interacts with to collect it.
    /// </summary>
    public class Codex : InteractableMissionObject
    {
    }
}
