
namespace Assets.Scripts.Mission.Utilities
{
    public class SimpleGameTimer
    {
        private float m_EndTime;
        private bool m_IsStarted;

        public void Start(float _duration)
        {
            m_EndTime = UnityEngine.Time.time + _duration;
            m_IsStarted = true;
        }

        public void Reset()
        {
            m_EndTime = 0f;
            m_IsStarted = false;
        }

        /// <summary>
        /// True once a started timer has run its duration.
        /// </summary>
        public bool IsElapsed
        {
            get { return m_IsStarted && UnityEngine.Time.time >= m_EndTime; }
        }
    }
}
