namespace Assets.Scripts.Audio
{
    using UnityEngine;

    /// <summary>
    /// The audio manager's settings, per layer (<see cref="ELayer"/>): the master and music volumes, the
    /// channel counts of the effect and ui layers, the slow-motion pitch speeds, the ducking volumes and times;
    /// and the templates the channels of each layer copy.
    /// </summary>
    public static class AudioConfig
    {
        /// <summary> The settings, indexed by layer. </summary>
        public static float[] ChannelCounts = CreateChannelCounts();

        /// <summary> The channel templates, indexed by layer; dropped once the channels are made. </summary>
        private static AudioSource[] s_audioSources;

        /// <summary> The channels' templates, one per layer (made when first asked for again once released or gone). </summary>
        public static AudioSource[] AudioSources
        {
            get
            {
                if (s_audioSources == null || s_audioSources[0] == null)
                {
                    s_audioSources = CreateAudioSources();
                }
                return s_audioSources;
            }
            set { s_audioSources = value; }
        }

        private static float[] CreateChannelCounts()
        {
            float[] counts = new float[(int)ELayer.PauseFadeStayTime + 1];
            counts[(int)ELayer.Master] = 1.0f;
            counts[(int)ELayer.Effect] = 8.0f;
            counts[(int)ELayer.Music] = 1.0f;
            counts[(int)ELayer.UI] = 4.0f;
            counts[(int)ELayer.SlowMotion] = 2.0f;
            counts[(int)ELayer.SlowMotionExit] = 2.0f;
            counts[(int)ELayer.PauseDucking] = 0.3f;
            counts[(int)ELayer.SpecialAbilityDucking] = 0.5f;
            counts[(int)ELayer.PauseEffect] = 0.5f;
            counts[(int)ELayer.PauseFadeStayTime] = 1.0f;
            return counts;
        }

        private static AudioSource[] CreateAudioSources()
        {
            GameObject templates = new GameObject("AudioConfigTemplates");
            AudioSource[] sources = new AudioSource[(int)ELayer.UI + 1];
            for (int i = 0; i < sources.Length; ++i)
            {
                sources[i] = templates.AddComponent<AudioSource>();
                sources[i].playOnAwake = false;
            }
            return sources;
        }
    }
}
