using System;
using System.Collections.Generic;
using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// Runs work on the main loop: in the current frame, once after a delay, or once a condition holds.
    /// </summary>
    public class GameScheduler : BehaviourSingleton<GameScheduler>
    {
        private class Entry
        {
            public Action Work;
            public TimeBudgetManager.EType Budget;
            public float DueTime;
            public Func<bool> Condition;
        }

        private readonly List<Entry> m_entries = new List<Entry>();

        /// <summary>
        /// Runs the work in the current frame's update (or the next one, when this frame's already ran).
        /// </summary>
        public void QueueToCurrentFrame(Action _work, TimeBudgetManager.EType _budget)
        {
            AddOnce(_work, _budget, 0.0f);
        }

        /// <summary>
        /// Runs the work once, after the delay in seconds.
        /// </summary>
        public void AddOnce(Action _work, TimeBudgetManager.EType _budget, float _delay = 0.0f)
        {
            m_entries.Add(new Entry { Work = _work, Budget = _budget, DueTime = Time.time + _delay });
        }

        /// <summary>
        /// Runs the work once, in the first frame the condition holds.
        /// </summary>
        public void AddOnceAfterCondition(Func<bool> _condition, TimeBudgetManager.EType _budget, Action _work)
        {
            m_entries.Add(new Entry { Work = _work, Budget = _budget, DueTime = Time.time, Condition = _condition });
        }

        /// <summary>
        /// Drops the work not yet run.
        /// </summary>
        public void Remove(Action _work)
        {
            m_entries.RemoveAll(_entry => _entry.Work == _work);
        }

        void Update()
        {
            Entry[] entries = m_entries.ToArray();
            foreach (Entry entry in entries)
            {
                if (Time.time < entry.DueTime || (entry.Condition != null && !entry.Condition()))
                {
                    continue;
                }
                m_entries.Remove(entry);
                entry.Work();
            }
        }
    }
}
