/*
 * Wraps a single animator trigger so it can be fired later through Play. Dispose drops the
 * animator reference, and from then on Play does nothing.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// An animation event to send to a character's animator.
    /// </summary>
    public class AnimEventPlayback : IDisposable
    {
        private Animator m_animator;

        private readonly string m_event;

        public AnimEventPlayback(Animator _animator, string _event)
        {
            m_animator = _animator;
            m_event = _event;
        }

        public void Play()
        {
            // A null animator, whether none was given or it was disposed, makes Play a no-op
            // instead of a failing call.
            if (m_animator != null)
            {
                m_animator.SetTrigger(m_event);
            }
        }

        public void Dispose()
        {
            m_animator = null;
        }
    }
}
