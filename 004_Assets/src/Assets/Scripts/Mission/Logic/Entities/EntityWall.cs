using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A wall of the level; when it stands between the camera and the player, the camera fades it out.
    /// </summary>
    public class EntityWall : DynamicObject
    {
        [SerializeField]
        private bool m_canSeeThrough = true;

        private float m_fade;
        private float m_fadeTarget;
        private float m_fadeDelay;
        private float m_fadeSpeed;

        /// <summary> Whether the camera may fade the wall out to look through it. </summary>
        public bool CanSeeTrough
        {
            get { return m_canSeeThrough; }
        }

        /// <summary>
        /// Fades the wall out after the delay, over the duration.
        /// </summary>
        public void StartFading(float _delay, float _duration)
        {
            FadeTo(1.0f, _delay, _duration);
        }

        /// <summary>
        /// Fades the wall back in after the delay, over the duration.
        /// </summary>
        public void StopFading(float _delay, float _duration)
        {
            FadeTo(0.0f, _delay, _duration);
        }

        private void FadeTo(float _target, float _delay, float _duration)
        {
            m_fadeTarget = _target;
            m_fadeDelay = _delay;
            m_fadeSpeed = _duration > 0.0f ? 1.0f / _duration : float.MaxValue;
        }

        private void Update()
        {
            if (m_fade == m_fadeTarget)
            {
                return;
            }

            if (m_fadeDelay > 0.0f)
            {
                m_fadeDelay -= Time.deltaTime;
                return;
            }

            m_fade = Mathf.MoveTowards(m_fade, m_fadeTarget, m_fadeSpeed * Time.deltaTime);
            SetRenderersEnabled(m_fade < 1.0f);
        }
    }
}
