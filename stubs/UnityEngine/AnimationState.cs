// Stand-in for Unity's UnityEngine.AnimationState: a clip's playback in a legacy Animation.
namespace UnityEngine
{
    /// <summary>
    /// Time comes from the game clock since playback start; the mixing-transform methods do
    /// nothing, while Unity's limit which transforms animate.
    /// </summary>
    public sealed class AnimationState
    {
        internal float m_startTime;
        internal bool m_playing;

        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get { return m_playing; } set { m_playing = value; } }
        public float weight { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; } = 1f;
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip != null ? clip.length : 1f; } }

        public float time
        {
            get { return m_playing ? (Time.time - m_startTime) * speed : 0f; }
            set { m_startTime = Time.time - (speed != 0f ? value / speed : 0f); }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
            set { time = value * length; }
        }

        public void AddMixingTransform(Transform mix, bool recursive = true)
        {
        }

        public void RemoveMixingTransform(Transform mix)
        {
        }
    }
}
