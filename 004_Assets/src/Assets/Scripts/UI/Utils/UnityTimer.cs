using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// A repeating timer driven by its owner's Update: each time the duration has passed (in real time) the handler gets
    /// the duration and the number of loops run so far.
    /// </summary>
    public sealed class UnityTimer
    {
        private readonly float m_duration;
        private readonly Action<float, int> m_onElapsed;
        private float m_start;
        private int m_loops;

        public UnityTimer(float _duration, Action<float, int> _onElapsed)
        {
            m_duration = _duration;
            m_onElapsed = _onElapsed;
            m_start = Time.realtimeSinceStartup;
        }

        public void Update()
        {
            // Uses real time, so the timer keeps running while Time.timeScale is zero.
            if (Time.realtimeSinceStartup - m_start >= m_duration)
            {
                // Restarts from now rather than from the due time, so a late Update pushes every
                // later loop back; at most one loop fires per call.
                m_start = Time.realtimeSinceStartup;
                m_loops++;
                m_onElapsed(m_duration, m_loops);
            }
        }
    }
}
