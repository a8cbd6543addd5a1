/*
 * Moves a parameter from 0 to 1 over time, eased linearly or sinusoidally, and hands each value to
 * an optional Worker. Start resets the state before registering with AutoUpdateManager, and each
 * frame UpdateFrameInternal waits out StartDelay, ramps at Speed per second, and then waits out
 * EndDelay before finishing.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public partial class AutoInterpolation : AutoUpdateableBase
    {
        public enum EType
        {
            Linear,
            Sinusoidal
        }

        private float m_Parameter;
        private float m_Timer;

        public override void Start()
        {
            // Reset runs even when the interpolation is already running, so Start on a running
            // interpolation restarts it from 0, while the base call returns early without
            // registering it twice.
            Reset();
            base.Start();
        }

        protected void Reset()
        {
            m_Parameter = 0f;
            m_Timer = 0f;
            Value = 0f;
        }
        
        public EType Type { set; private get; }
        public float Speed { set; private get; }
        public float StartDelay { set; private get; }
        public float EndDelay { set; private get; }
        public Action<float> Worker { set; private get; }
        public float Value { private set; get; }
        
        private void UpdateValue()
        {
            switch (Type)
            {
                case EType.Sinusoidal:
                    // Eases in and out: a parameter of 0.25 gives 0.5 − 0.5·cos(π/4) ≈ 0.146, 0.5
                    // gives 0.5, and 1 gives 1.
                    Value = 0.5f - 0.5f * Mathf.Cos(m_Parameter * Mathf.PI);
                    break;
                default:
                    Value = m_Parameter;
                    break;
            }
            if (Worker != null)
            {
                Worker(Value);
            }
        }

        /// <summary>
        /// Waits StartDelay, moves the parameter from 0 to 1 at Speed per second handing the eased value to the Worker,
        /// then waits EndDelay before it finishes.
        /// </summary>
        protected override bool UpdateFrameInternal(float _gameTimeDelta)
        {
            m_Timer += _gameTimeDelta;
            if (m_Parameter < 1f && m_Timer < StartDelay)
            {
                return true;
            }
            if (m_Parameter < 1f)
            {
                // A Speed of 0 or less jumps straight to 1. Example: Speed 0.5 with 0.1 s frames
                // adds 0.05 a frame and reaches 1 after 20 frames.
                m_Parameter = Speed > 0f ? Mathf.Clamp01(m_Parameter + Speed * _gameTimeDelta) : 1f;
                UpdateValue();
                if (m_Parameter >= 1f)
                {
                    // the end delay counts from the moment the interpolation ends
                    m_Timer = 0f;
                }
                // Keeps running past the end of the ramp only when an end delay is set.
                return m_Parameter < 1f || EndDelay > 0f;
            }
            return m_Timer < EndDelay;
        }
    }
}
