using UnityEngine;

namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    /// <summary>
    /// The frame update of <see cref="AutoInterpolation"/>: waits StartDelay, moves its parameter from 0 to 1 at Speed per second,
    /// hands the eased value to its Worker, then waits EndDelay before it finishes.
    /// </summary>
    public partial class AutoInterpolation
    {
        protected override bool UpdateFrameInternal(float _gameTimeDelta)
        {
            m_Timer += _gameTimeDelta;
            if (m_Timer < StartDelay)
            {
                return true;
            }
            if (m_Parameter < 1f)
            {
                m_Parameter = Speed > 0f ? Mathf.Clamp01(m_Parameter + Speed * _gameTimeDelta) : 1f;
                UpdateValue();
                if (m_Parameter >= 1f)
                {
                    // the end delay counts from the moment the interpolation ends
                    m_Timer = 0f;
                }
                return m_Parameter < 1f || EndDelay > 0f;
            }
            return m_Timer < EndDelay;
        }
    }
}
