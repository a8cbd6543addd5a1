
namespace Assets.Scripts.Mission.Utilities
{
    public class SimpleGameTimer
    {
        private float m_EndTime;
        private bool m_IsStarted;

        public void Start(float _duration)
        {
            // Uses Time.time, which is scaled game time. Starting again restarts from now.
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
            // Stays true until Reset or Stop, unlike PollExpiration. Example: Start(3) at time 10
            // runs until 13 and is elapsed from 13 on.
            get { return m_IsStarted && UnityEngine.Time.time >= m_EndTime; }
        }

        private float m_Duration;
        private bool m_AutomaticStart;
        private TimerMode m_Mode;
        private string m_Name;

        /// <summary>
        /// Whether the timer counts its duration up or down.
        /// </summary>
        public enum TimerMode
        {
            INCREASE,
            DECREASE
        }

        public SimpleGameTimer()
        {
        }

        public SimpleGameTimer(float _duration)
        {
            // This is the duration the parameterless Start uses. Without it the duration is 0, and
            // the timer elapses at once.
            m_Duration = _duration;
        }

        public SimpleGameTimer SetName(string _name)
        {
            m_Name = _name;
            return this;
        }

        public SimpleGameTimer SetMode(TimerMode _mode)
        {
            m_Mode = _mode;
            return this;
        }

        /// <summary>
        /// Whether <see cref="ResetValues"/> starts the timer again.
        /// </summary>
        public SimpleGameTimer ConfigureAutomaticStart(bool _automaticStart)
        {
            m_AutomaticStart = _automaticStart;
            return this;
        }

        /// <summary>
        /// Stops the timer, and starts it again if it starts automatically.
        /// </summary>
        public SimpleGameTimer ResetValues()
        {
            m_IsStarted = false;
            if (m_AutomaticStart)
            {
                Start();
            }
            return this;
        }

        /// <summary>
        /// Starts the timer for its duration.
        /// </summary>
        public void Start()
        {
            Start(m_Duration);
        }

        public void Stop()
        {
            m_IsStarted = false;
        }

        /// <summary>
        /// True while the started timer has not yet run its duration.
        /// </summary>
        public bool IsRunning
        {
            // While started, exactly one of IsRunning and IsElapsed is true.
            get { return m_IsStarted && UnityEngine.Time.time < m_EndTime; }
        }

        /// <summary>
        /// True once when the started timer has run out (the timer stops then).
        /// </summary>
        public bool PollExpiration()
        {
            if (!m_IsStarted || UnityEngine.Time.time < m_EndTime)
            {
                return false;
            }
            m_IsStarted = false;
            return true;
        }
    }
}
