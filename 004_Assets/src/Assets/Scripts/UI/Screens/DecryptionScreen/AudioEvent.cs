namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    /// <summary>A sound of the decryption screen starting or finishing, published over its event aggregator.</summary>
    public class AudioEvent
    {
        public AudioEvent(string _name, bool _finished)
        {
            Name = _name;
            Finished = _finished;
        }

        public string Name { get; private set; }

        /// <summary>Whether the sound has finished playing.</summary>
        public bool Finished { get; private set; }
    }
}
