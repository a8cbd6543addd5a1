/*
 * Game clock kept as one shared instance through Singleton<Timer>. It holds scaled and real time
 * with their deltas, a frame count, pause state and pause time, and a smoothing factor. It also
 * keeps change handlers for scale, pause and reset, and two lists of callback occurrences, one of
 * them for real time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SharedBaseLib.Core;

namespace SolraDor.Utils
{
    public class Timer : Singleton<Timer>
    {
        public const Single s_PauseScale = 1e-05f;
        public const Single s_DefaultFixedUpdateDelta = 0.02f;
        public const Single s_MaxRealDelta = 0.33333f;
        public const Single s_PauseDuration = 0.75f;
        private readonly BBList<Occurrence> m_RealtimeCallbacks;
        private readonly BBList<Occurrence> m_Callbacks;
        private Single m_timeScale;
        private Single m_pausedScale;
        private Boolean m_paused;
        Single m_deltaTime;
        Single m_time;
        Single m_realDeltaTime;
        Single m_realTime;
        Single m_smoothFactor;
        Single m_pauseTime;
        Int32 m_frameCount;
        OnScaleChangeHandler m_onScaleChanged;
        Timer.OnPauseChangeHandler m_onPauseChanged;
        Timer.OnResetHandler m_onReset;

        private IEnumerator Wait(Single _seconds, Single _delta)
        {
            yield break;
        }

        /// <summary>
        /// Pairs a callback that takes a Single and returns a Boolean with a delta and a
        /// last-execution time; it is built from all three.
        /// </summary>
        internal class Occurrence
        {
            internal readonly Func<Single, Boolean> callbackFunc;
            internal Single lastExecTime;
            internal Single delta;

            internal Occurrence(Func<Single, Boolean> _callback, Single _delta, Single _initlastExec)
            {
            }
        }

        /// <summary>
        /// Public and parameterless to satisfy the new() constraint of Singleton&lt;T&gt;.
        /// Singleton's Initialize creates the one instance when Instance is first read, and
        /// Shutdown calls OnDestroy and drops it.
        /// </summary>
        public Timer()
        {
        }

        public void Reset()
        {
        }

        public void Step()
        {
        }

        private void UpdateCallbacks(BBList<Occurrence> _callbacks, Single _now)
        {
        }

        public void AddCallback(Func<Single, Boolean> callbackFunc, Single _delta, Boolean _unscaled)
        {
        }

        public Single timeScale
        {
            set
            {
            }
        }

        public Single deltaTime
        {
            set
            {
            }
        }

        public Single time
        {
            set
            {
            }
        }

        public Single realDeltaTime
        {
            set
            {
            }
        }

        public Single realTime
        {
            set
            {
            }
        }

        public Single smoothFactor
        {
            set
            {
            }
        }

        public Single pauseTime
        {
            set
            {
            }
        }

        private Int32 frameCount
        {
            set
            {
            }
        }

        public Boolean paused
        {
            set
            {
            }
        }

        public OnScaleChangeHandler OnScaleChanged
        {
            set
            {
            }
        }

        public Timer.OnPauseChangeHandler OnPauseChanged
        {
            set
            {
            }
        }

        public Timer.OnResetHandler OnReset
        {
            set
            {
            }
        }

        /// <summary>
        /// Receives the new paused flag and is stored through the OnPauseChanged setter.
        /// </summary>
        public delegate void OnPauseChangeHandler(Boolean _new);
        public delegate void OnResetHandler();
        /// <summary>
        /// Receives the new scale and is stored through the OnScaleChanged setter.
        /// </summary>
        public delegate void OnScaleChangeHandler(Single _new);
    }
}
