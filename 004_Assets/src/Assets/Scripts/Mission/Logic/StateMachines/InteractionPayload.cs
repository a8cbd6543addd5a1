namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The interaction that led to a state.
    /// </summary>
    public class InteractionPayload
    {
        public InteractionPoint Interaction { get; set; }
    }
}
