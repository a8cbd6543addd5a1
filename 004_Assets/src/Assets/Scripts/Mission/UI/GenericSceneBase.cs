using Assets.Scripts.Audio;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// The scene being played: its sounds stop when the mission ends.
    /// </summary>
    public class GenericSceneBase : Singleton<GenericSceneBase>
    {
        /// <summary>
        /// Stops every sound the audio manager plays.
        /// </summary>
        public void StopAllAudioEvents()
        {
            AudioManager.Instance.StopAll();
        }
    }
}
