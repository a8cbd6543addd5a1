// Stand-in for Unity's UnityEngine.ParticleSystem: plays and stops, keeps its settings; a system that
// does not loop stops after its duration in game time.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        private bool m_playing;
        private bool m_paused;
        private float m_startTime;

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float playbackSpeed { get; set; } = 1f;
        public float startDelay { get; set; }
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public float startRotation { get; set; }
        public Color startColor { get; set; } = Color.white;
        public float gravityModifier { get; set; }
        public int maxParticles { get; set; } = 1000;
        public uint randomSeed { get; set; }
        public ParticleSystemSimulationSpace simulationSpace { get; set; }
        public bool enableEmission { get; set; } = true;
        public float emissionRate { get; set; } = 10f;
        /// <summary>
        /// Reports 1 while playing and 0 otherwise, unlike Unity, which counts the particles that
        /// are alive.
        /// </summary>
        public int particleCount { get { return isPlaying ? 1 : 0; } }

        public float time
        {
            get { return m_playing ? Time.time - m_startTime : 0f; }
            set { m_startTime = Time.time - value; }
        }

        public bool isPlaying
        {
            get
            {
                if (m_playing && !loop && Time.time - m_startTime >= duration + startDelay)
                {
                    m_playing = false;
                }
                return m_playing && !m_paused;
            }
        }

        public bool isPaused { get { return m_paused; } }
        public bool isStopped { get { return !m_playing; } }
        public bool isEmitting { get { return isPlaying && enableEmission; } }
        /// <summary>
        /// Ignores withChildren and returns isPlaying, unlike Unity, where a stopped system stays
        /// alive until its last particles die.
        /// </summary>
        public bool IsAlive(bool withChildren = true) { return isPlaying; }

        private void ForEach(bool withChildren, System.Action<ParticleSystem> action)
        {
            if (withChildren && gameObject != null)
            {
                foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
                {
                    action(ps);
                }
            }
            else
            {
                action(this);
            }
        }

        public void Play(bool withChildren = true)
        {
            ForEach(withChildren, ps =>
            {
                if (!ps.m_paused || !ps.m_playing)
                {
                    ps.m_startTime = Time.time;
                }
                ps.m_playing = true;
                ps.m_paused = false;
            });
        }

        public void Stop(bool withChildren = true) { ForEach(withChildren, ps => { ps.m_playing = false; ps.m_paused = false; }); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { Stop(withChildren); }
        public void Pause(bool withChildren = true) { ForEach(withChildren, ps => ps.m_paused = true); }
        /// <summary>
        /// Clear, Simulate and Emit do nothing here, whereas Unity removes, advances or spawns
        /// particles.
        /// </summary>
        public void Clear(bool withChildren = true) { }
        public void Simulate(float t, bool withChildren = true, bool restart = true) { }
        public void Emit(int count) { }
    }
}
