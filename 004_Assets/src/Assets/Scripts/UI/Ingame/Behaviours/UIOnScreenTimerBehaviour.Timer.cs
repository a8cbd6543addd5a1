using System;
using UnityEngine.Events;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public partial class UIOnScreenTimerBehaviour
    {
        /// <summary>
        /// A two-digit number of the timer (its minutes or its seconds) shown by a label.
        /// </summary>
        [Serializable]
        public class TimeValue
        {
            public UILabel Label;

            public int Value
            {
                set
                {
                    // With no label the value is dropped, since the property keeps no copy of it.
                    if (Label != null)
                    {
                        // The "00" format pads to at least two digits, so 5 shows as "05"; it does
                        // not cut, so 123 shows as "123".
                        Label.text = value.ToString("00");
                    }
                }
            }
        }

        /// <summary>
        /// A timer event and the seconds it gives.
        /// </summary>
        [Serializable]
        public class TimerEvent : UnityEvent<int>
        {
        }

        /// <summary>
        /// The timer's events: it started, its time changed.
        /// </summary>
        [Serializable]
        public class TimerEvents
        {
            public TimerEvent TimerStarted = new TimerEvent();

            public TimerEvent TimerChanged = new TimerEvent();
        }

        public TimeValue Minutes = new TimeValue();

        public TimeValue Seconds = new TimeValue();

        public TimerEvents Events = new TimerEvents();

        private global::Mission.IObjectiveTimer m_timer;
        private int m_shownTime;
        private Assets.Scripts.Mission.MissionPhase m_phase;

        /// <summary>
        /// Follows the timer of the mission's objectives (the first active one that has a time): TimerStarted once it
        /// is found, then TimerChanged each time its seconds change.
        /// </summary>
        void Update()
        {
            Assets.Scripts.Mission.MissionPhase phase = Assets.Scripts.Mission.MissionManager.Instance.Phase;
            // With no phase the followed timer is dropped, so the next phase starts a fresh search
            // that raises TimerStarted again.
            if (phase == null)
            {
                m_timer = null;
                return;
            }
            global::Mission.IObjectiveBase followed = m_timer as global::Mission.IObjectiveBase;
            // Drop the timer if the phase changed, it has no time now, or its objective went
            // inactive; a timer that is not an IObjectiveBase is dropped only on the first two.
            if (m_timer != null && (phase != m_phase || !m_timer.HasTimer || (followed != null && !followed.IsActive)))
            {
                m_timer = null;
            }
            // The phase is stored after the check, so the next frame compares against this one.
            m_phase = phase;
            if (m_timer == null)
            {
                foreach (global::Mission.IObjectiveBase objective in phase.Objectives)
                {
                    global::Mission.IObjectiveTimer timer = objective as global::Mission.IObjectiveTimer;
                    if (timer != null && timer.HasTimer && objective.IsActive)
                    {
                        m_timer = timer;
                        m_shownTime = timer.GetTime();
                        Events.TimerStarted.Invoke(m_shownTime);
                        // Return here so the frame that finds a timer raises only TimerStarted,
                        // not also TimerChanged.
                        return;
                    }
                }
                return;
            }
            int time = m_timer.GetTime();
            if (time != m_shownTime)
            {
                m_shownTime = time;
                Events.TimerChanged.Invoke(time);
            }
        }
    }
}
