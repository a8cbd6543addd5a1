// Stand-in for Unity's UnityEngine.AudioSource: keeps its settings; a clip plays for its length in game
// time (or until stopped when looping).
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private bool m_playing;
        private bool m_paused;
        private float m_startTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        public float panStereo { get; set; }
        public float pan { get { return panStereo; } set { panStereo = value; } }
        public float spatialBlend { get; set; }
        public float spread { get; set; }
        public float dopplerLevel { get; set; } = 1f;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool bypassEffects { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public bool ignoreListenerPause { get; set; }

        /// <summary>The clips given to PlayOneShot, most recent last.</summary>
        public System.Collections.Generic.List<AudioClip> OneShots { get; } = new System.Collections.Generic.List<AudioClip>();

        public float time
        {
            get { return m_playing ? (Time.time - m_startTime) * pitch : 0f; }
            set { m_startTime = Time.time - (pitch != 0f ? value / pitch : 0f); }
        }

        public int timeSamples
        {
            get { return clip != null ? (int)(time * clip.frequency) : 0; }
            set { time = clip != null ? (float)value / clip.frequency : 0f; }
        }

        public bool isPlaying
        {
            get
            {
                if (m_playing && !loop && !m_paused && clip != null && time >= clip.length)
                {
                    m_playing = false;
                }
                return m_playing && !m_paused;
            }
        }

        public void Play()
        {
            m_playing = clip != null;
            m_paused = false;
            m_startTime = Time.time;
        }

        /// <summary>
        /// The delay and schedule are ignored in this stub, so playback starts at once, whereas
        /// Unity starts after the delay or at the given DSP time.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void PlayScheduled(double time) { Play(); }
        public void Stop() { m_playing = false; m_paused = false; }
        public void Pause() { m_paused = true; }
        public void UnPause() { m_paused = false; }
        public void PlayOneShot(AudioClip clip) { OneShots.Add(clip); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { OneShots.Add(clip); }
        public void SetScheduledEndTime(double time) { }

        /// <summary>
        /// This does nothing in this stub; Unity creates a temporary object that plays the clip at
        /// the position.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
        }
    }
}
