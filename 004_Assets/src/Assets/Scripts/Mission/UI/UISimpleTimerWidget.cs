using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// A label counting the seconds since the timer was reset (a challenge mission's time).
    /// </summary>
    public class UISimpleTimerWidget : MonoBehaviour
    {
        public UILabel TimeLabel;

        private float m_startTime;

        public void ResetTimer()
        {
            m_startTime = Time.time;
        }

        void Update()
        {
            if (TimeLabel != null)
            {
                int seconds = Mathf.FloorToInt(Time.time - m_startTime);
                TimeLabel.text = (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
            }
        }
    }
}
