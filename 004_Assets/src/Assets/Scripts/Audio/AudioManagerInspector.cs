namespace Assets.Scripts.Audio
{
    using AcierProtocol;
    using UnityEngine;

    /** @since 2014-05-05
     *  responsible for
     *  * inspector access integration of:
     *  * * values to change settings (volume)
     *  * * values to readonly serialization (used at runtime)
     *  * * * values: available channels, available generell channels
     * */
    public class AudioManagerInspector : MonoBehaviour
    {
        /// <summary>
        /// Reports its own destruction to AudioManager.
        /// </summary>
        private void OnDestroy()
        {
            AudioManager.OnInspectorDestroyed(this);
        }

        [SerializeField]
        private GameObject m_channels;

        [SerializeField]
        private GameObject m_audioSourceFactory;

        [SerializeField]
        private AudioListener m_audioListener;

        [SerializeField]
        private float m_slowMotionFromZeroToOne;

        /// <summary>
        /// The Range attribute limits the inspector value to [0, 1].
        /// </summary>
        [SerializeField]
        [Range(0.0f, 1.0f)]
        private float m_slowMotionTimeScaleMin;

        /// <summary>
        /// Null when not assigned; AudioManager checks before use.
        /// </summary>
        public AudioListener AudioListener
        {
            get { return m_audioListener; }
        }
    }
}
