using Database;

namespace Assets.Scripts.Audio
{
    /// <summary>
    /// Handles on sounds that belong to no scene object (the hub's globe, menus).
    /// </summary>
    public static class GlobalAudioHelper
    {
        /// <summary>
        /// A handle on the audio controller of this id; _metaDataId names the sound in the audio metadata.
        /// </summary>
        public static IAudioHandle CreateGlobalAudioHandle(GameID _controllerId, uint _metaDataId)
        {
            IAudioHandle handle = AudioManager.Instance.CreateHandle(_controllerId);
            handle.Load();
            return handle;
        }
    }
}
