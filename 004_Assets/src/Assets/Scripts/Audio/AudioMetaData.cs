namespace Assets.Scripts.Audio
{
    /// <summary>
    /// The ids under which the audio metadata knows the game's global sounds.
    /// </summary>
    public static class AudioMetaData
    {
        public enum IDs : uint
        {
            EarthSpinAudioID = 1
        }
    }
}
