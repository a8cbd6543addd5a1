namespace Assets.Scripts.UI.Network {
    /// <summary>
    /// The connection a connection event is about.
    /// </summary>
    public class TorbevoConnectedEventArg {
        /// <summary>
        /// A public field despite the m_ prefix, so handlers read it directly.
        /// </summary>
        public FensaZa.ConnectionBinding m_binding;
    }
}
