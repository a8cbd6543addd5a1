namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// What a state of the player's state machines is told: the kind of input that led to it.
    /// </summary>
    public class GeneralPayload : CallbackPayload
    {
        /// <summary>
        /// The kind of input that led to the state (gamepad, touch...), packed as a string.
        /// </summary>
        public string SignalType { get; set; }

        /// <summary>
        /// When set, leaving the state changes no other state.
        /// </summary>
        public bool NoStateChange { get; set; }

        /// <summary>
        /// The interaction that led to the state, if any.
        /// </summary>
        public InteractionPayload InteractionPayload { get; set; }

        public override void Reset()
        {
            base.Reset();
            SignalType = null;
            NoStateChange = false;
            InteractionPayload = null;
        }
    }
}
