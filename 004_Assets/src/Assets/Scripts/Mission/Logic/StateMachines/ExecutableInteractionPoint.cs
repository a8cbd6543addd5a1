namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// An interaction point whose interaction the player executes (on another floor too).
    /// </summary>
    public class ExecutableInteractionPoint : InteractionPoint
    {
    }
}
