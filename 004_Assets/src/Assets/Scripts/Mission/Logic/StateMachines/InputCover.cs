namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A cover the player enters on input.
    /// </summary>
    public class InputCover : ISoftCover
    {
        public EntityId EntityId { get; set; }
    }
}
