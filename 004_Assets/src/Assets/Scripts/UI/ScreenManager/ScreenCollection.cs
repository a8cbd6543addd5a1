using System;
using System.Collections.Generic;

namespace Assets.Scripts.UI.ScreenManager
{
    /// <summary>
    /// The screens a screen queue shows in turn (UIManager.UpdateScreenQueue), with the actions run between them: an
    /// action, a screen by its name, or a screen shown only when the queue's stage and a condition hold.
    /// </summary>
    public class ScreenCollection
    {
        /// <summary>One entry of the queue: an action, else a screen with its conditions and what is done once it is shown.</summary>
        public class Entry
        {
            public Action Action;
            public string Screen;
            public Func<UIManager.ScreenQueue, bool> Trigger;
            public Func<bool> Condition;
            public Action<UIManager.ScreenQueue> OnFinished;
        }

        private readonly List<Entry> m_entries = new List<Entry>();

        /// <summary>The entries in the order they run.</summary>
        public List<Entry> Entries
        {
            get { return m_entries; }
        }

        public ScreenCollection AddDynamic(Action _action)
        {
            m_entries.Add(new Entry { Action = _action });
            return this;
        }

        public ScreenCollection AddDynamic(string _screen)
        {
            m_entries.Add(new Entry { Screen = _screen });
            return this;
        }

        public ScreenCollection AddDynamic(Func<UIManager.ScreenQueue, bool> _trigger, Func<bool> _condition, string _screen, Action<UIManager.ScreenQueue> _onFinished)
        {
            m_entries.Add(new Entry { Trigger = _trigger, Condition = _condition, Screen = _screen, OnFinished = _onFinished });
            return this;
        }
    }
}
