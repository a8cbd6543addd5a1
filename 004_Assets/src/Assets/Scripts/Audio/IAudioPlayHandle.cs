using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public interface IAudioPlayHandle
    {
        /// <summary>
        /// All arguments are optional, so Play() plays once on no given source with no delay. The
        /// result reports the outcome.
        /// </summary>
        AudioManager.PlayResult Play(bool _loop = false, AudioSource _audioSource = null, float _delay = 0);
        void Stop();

        bool IsPlaying { get; }
        float PlaybackTime { get; }
        float PlaybackLength { get; }
        bool ShouldPlayOnLoadReady { get; set; }
        /// <summary>
        /// Both flags are settable, so a caller can choose per handle how loading and failure are
        /// handled.
        /// </summary>
        bool UnloadOnPlayFailed { get; set; }

        float Volume { get; set; }
        IVolumeFader VolumeFader { get; }

        AudioController AudioController { get; }

        ILoadStrategyEvent LoadStrategyEvent { get; }
        bool DetachChannelFromParent();

        SimpleDelegate OnFinishedEvent { get; set; }

        // If AudioManager.LoadStrategyEvent is used, then the call to Play may be scheduled until it is loaded. This delegate will
        // be called in that event. Useful for example to perform an animation that needs a specific animation clip.
        SimpleDelegate OnScheduledPlay { get; set; }
    }
}
