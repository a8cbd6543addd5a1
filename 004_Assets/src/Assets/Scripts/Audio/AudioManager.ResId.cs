namespace Assets.Scripts.Audio
{
    using System;
    using global::Database;

    public partial class AudioManager
    {
        /// <summary> Loads the sound of a resource id; the handle plays it once loaded. </summary>
        public IAudioHandle LoadAudio(EAudioResId _resId)
        {
            return Load(GetAudioControllerId(_resId));
        }

        /// <summary> The audio controller a resource id names. </summary>
        private static GameID GetAudioControllerId(EAudioResId _resId)
        {
            switch (_resId)
            {
                case EAudioResId.UI_TIMER_TICK:
                    return GameID.sfxCountdownFx;
                default:
                    throw new ArgumentOutOfRangeException("_resId", _resId, null);
            }
        }

        private partial class AudioHandle
        {
            private bool m_disposed;

            /// <summary> True until the handle is disposed. </summary>
            public bool IsValid()
            {
                return !m_disposed;
            }

            /// <summary> Stops and unloads the sound: the handle is done with. </summary>
            public void Dispose()
            {
                if (m_disposed)
                {
                    return;
                }
                m_disposed = true;
                Stop();
                Unload();
            }

            /// <summary> Plays the sound once when the condition holds. </summary>
            public void Play(Func<bool> _canPlay)
            {
                if (_canPlay == null || _canPlay())
                {
                    Play();
                }
            }
        }
    }
}
