using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Coroutine wait until the condition holds for an asynchronous result, keeping the screen from sleeping meanwhile;
    /// when the wait ends the screen may sleep again and the callback gets the result.
    /// </summary>
    public sealed class WaitUntilWhileKeepingScreenAlive : CustomYieldInstruction
    {
        private readonly Func<IAsyncResult, bool> m_condition;
        private readonly AsyncCallback m_onDone;
        private readonly IAsyncResult m_asyncResult;
        private bool m_done;

        public WaitUntilWhileKeepingScreenAlive(Func<IAsyncResult, bool> _condition, AsyncCallback _onDone, IAsyncResult _asyncResult)
        {
            m_condition = _condition;
            m_onDone = _onDone;
            m_asyncResult = _asyncResult;
            // The screen is kept awake from construction on, even before the coroutine first
            // polls.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }

        public override bool keepWaiting
        {
            get
            {
                // m_done makes the sleep reset and the callback happen once; after that the
                // condition is never asked again.
                if (!m_done && m_condition(m_asyncResult))
                {
                    m_done = true;
                    Screen.sleepTimeout = SleepTimeout.SystemSetting;
                    // The callback may be null; the wait still ends.
                    if (m_onDone != null)
                    {
                        m_onDone(m_asyncResult);
                    }
                }
                return !m_done;
            }
        }
    }
}
