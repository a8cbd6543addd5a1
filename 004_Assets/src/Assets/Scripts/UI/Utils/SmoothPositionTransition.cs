/*
 * The transition stays idle until Transition sets start, target and speed. The owner must then
 * call Update once per frame, which moves the position by a speed-times-deltaTime fraction of the
 * remaining gap, so it slows as it nears the target and snaps once within the done distance.
 * Progress is measured against the straight start-to-target distance.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Eases a position from a start towards a target each frame (the faster the speed, the sooner it arrives);
    /// a transform, if given, follows the position, and the progress is reported as it changes.
    /// </summary>
    public class SmoothPositionTransition
    {
        private const float DONE_DISTANCE = 0.001f;

        private readonly Transform m_transform;
        private readonly Action<float> m_onProgress;
        private float m_speed;
        private Vector3 m_start;
        private Vector3 m_target;

        public SmoothPositionTransition(float _speed, Action<float> _onProgress)
            : this(null, _speed, _onProgress)
        {
        }

        public SmoothPositionTransition(Transform _transform, float _speed, Action<float> _onProgress)
        {
            m_transform = _transform;
            m_speed = _speed;
            m_onProgress = _onProgress;
            IsDone = true;
        }

        public Vector3 Position { get; private set; }

        public float Progress { get; private set; }

        public bool IsDone { get; private set; }

        public void Transition(Vector3 _start, Vector3 _target)
        {
            Transition(_start, _target, m_speed);
        }

        public void Transition(Vector3 _start, Vector3 _target, float _speed)
        {
            m_start = _start;
            m_target = _target;
            m_speed = _speed;
            Position = _start;
            Progress = 0f;
            IsDone = false;
        }

        public void Update()
        {
            if (IsDone)
                return;

            // The factor is capped at 1 so a long frame lands on the target instead of
            // overshooting; e.g. speed 5 at 0.02 s moves 10% of the remaining gap.
            Position = Vector3.Lerp(Position, m_target, Mathf.Min(1f, m_speed * Time.deltaTime));
            float total = Vector3.Distance(m_start, m_target);
            float left = Vector3.Distance(Position, m_target);
            // A lerp by a fraction only narrows the gap, so this snap is what ends the transition.
            if (left <= DONE_DISTANCE)
            {
                Position = m_target;
                left = 0f;
                IsDone = true;
            }
            // A zero total distance (start equals target) counts as complete, avoiding a division
            // by zero.
            Progress = total <= 0f ? 1f : 1f - left / total;

            if (m_transform != null)
                m_transform.position = Position;
            if (m_onProgress != null)
                m_onProgress(Progress);
        }
    }
}
