namespace Assets.Scripts.UI.Network {
    /// <summary>
    /// The events of the game's connection to its server that a screen can wait for.
    /// </summary>
    public class TorbevoConnectedEvent {
        /// <summary>
        /// TransitionSucceeded is the only event.
        /// </summary>
        public enum EConnectedEvents {
            TransitionSucceeded,
        }
    }
}
