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
                    if (Label != null)
                    {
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
    }
}
