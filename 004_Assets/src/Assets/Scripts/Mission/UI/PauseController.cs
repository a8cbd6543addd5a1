using System;
using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// Tells the mission's UI when the mission is paused or resumed.
    /// </summary>
    public class PauseController : BehaviourSingleton<PauseController>
    {
        private bool m_isPaused;

        /// <summary>
        /// The mission is paused (true) or resumed (false).
        /// </summary>
        public event Action<bool> PauseChanged;

        public bool IsPaused
        {
            get { return m_isPaused; }
        }

        void Update()
        {
            if (m_isPaused != MissionManager.IsPause)
            {
                m_isPaused = MissionManager.IsPause;
                if (PauseChanged != null)
                {
                    PauseChanged(m_isPaused);
                }
            }
        }
    }
}
