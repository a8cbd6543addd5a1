/*
 * Links one toggle to one decryption section type. The toggle is switched to match
 * UIDecryptionData's current type, and turning it on asks the decryption screen to change to this
 * type.
 */
namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    using Screens;
    using Assets.Scripts.UI.Interfaces;
    using UnityEngine;

    public partial class UISectionToggle : MonoBehaviour, IInitialized<UIDecryptionData>
    {
        [SerializeField]
        private UIToggle m_toggle;

        /// <summary>
        /// The section this toggle stands for; SectionChanged compares it with the data's current
        /// type.
        /// </summary>
        [SerializeField]
        private EDecryptionScreenType m_type;

        [SerializeField]
        private BoxCollider m_boxCollider;

        private UIDecryptionData m_data;

        public bool Selected
        {
            set
            {
                m_toggle.SwitchValue(value);
            }
        }

        private void Awake()
        {
            if (m_toggle == null)
            {
                Debug.LogError("Toggle not setup");
            }

            if (m_boxCollider == null)
            {
                Debug.LogError("Trigger not assigned");
            }
        }

        /// <summary>
        /// The change handler is attached only while the toggle is enabled and is removed in
        /// OnDisable, so a disabled toggle requests nothing.
        /// </summary>
        private void OnEnable()
        {
            EventDelegate.Add(m_toggle.onChange, OnToggle);
        }

        private void OnDisable()
        {
            if (m_toggle != null)
            {
                EventDelegate.Remove(m_toggle.onChange, OnToggle);
            }
        }

        /// <summary>
        /// Unlike the heading handler, this does not sync at once; the toggle keeps its Inspector
        /// state until the current type first changes.
        /// </summary>
        public void Initialize(UIDecryptionData _data)
        {
            m_data = _data;
            m_data.OnCurrentTypeChanged += SectionChanged;
        }

        public void Clear()
        {
            m_data.OnCurrentTypeChanged -= SectionChanged;
            m_data = null;
        }

        /// <summary>The toggle shows whether its section is the current one.</summary>
        private void SectionChanged()
        {
            if (m_data != null)
                Selected = m_data.CurrentType == m_type;
        }

        /// <summary>
        /// Only turning the toggle on requests a type; being switched off because another section
        /// became current does nothing.
        /// </summary>
        private void OnToggle()
        {
            if (UIToggle.current.value == true)
            {
                CommonScreen.Get().DecryptionScreen.TrySetType(m_type);
            }
        }
    }
}
