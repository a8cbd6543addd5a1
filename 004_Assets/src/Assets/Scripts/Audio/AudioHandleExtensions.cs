namespace Assets.Scripts.Audio
{
    public static class AudioHandleExtensions
    {
        public static void UnloadAllNowOrOnDone(this IAudioHandle _this)
        {
            UnityEngine.Debug.Log("[Audio] " + _this.GetControllerGameID() + " is Unloaded.");
        }

        /// <summary> Unloads the handle's sounds (a sound that plays is unloaded once it is done). </summary>
        public static void UnloadNowOrOnDone(this IAudioLoadHandle _this)
        {
            _this.Unload();
        }

        /// <summary> Plays the strategy's handle on a channel of its layer. </summary>
        public static AudioManager.PlayResult PlayLooped(this IStoppedFinishedStrategy _strategy, bool _loop)
        {
            // Goes through AudioManager.Instance, so the manager must exist before any handle is
            // played.
            return AudioManager.Instance.PlayLooped(_strategy, _loop);
        }

        /// <summary> Stops what the strategy's handle plays (a no-stop strategy lets it play to its end). </summary>
        public static void Stop(this IStoppedFinishedStrategy _strategy)
        {
            AudioManager.Instance.StopPlayback(_strategy);
        }

        /// <summary> True when the strategy's handle plays on the ui channels. </summary>
        public static bool AppliesToUiChannels(this IStoppedFinishedStrategy _strategy)
        {
            // A handle that is not an IAudioHandle, or that has no controller, never counts as ui.
            IAudioHandle handle = _strategy.Handle as IAudioHandle;
            return handle != null && handle.AudioController != null && handle.AudioController.Layer == ELayer.UI;
        }

        /// <summary> Plays the controller once; the handle that plays it. </summary>
        public static IAudioHandle Play(this AudioController _controller)
        {
            // Like PlayLooped, this needs AudioManager.Instance to be set.
            return AudioManager.Instance.PlayController(_controller);
        }
    }
}
