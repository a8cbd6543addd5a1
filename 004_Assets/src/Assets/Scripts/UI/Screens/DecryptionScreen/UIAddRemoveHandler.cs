/*
 * Connects the plus and minus buttons of one resource to the shared decryption data. Each trigger
 * adds or removes its amount for the data's current Category. Any allocation or data change
 * rewrites the two labels with what is left and what has been put in.
 */
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIAddRemoveHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {        
        [SerializeField] private UIAcceleratedButton m_removeButton;
        [SerializeField] private UIAcceleratedButton m_addButton;
        [SerializeField] private UIExtendedLabel m_availableLabel;
        [SerializeField] private UIExtendedLabel m_addedLabel;

        private UIDecryptionData m_data;

        /// <summary>
        /// Subscribes to both data events and refreshes at once. Call Clear before another
        /// Initialize, or each update would run twice.
        /// </summary>
        public void Initialize(UIDecryptionData _data)
        {
            m_data = _data;
            m_data.OnAllocatedResourceChange += OnDataUpdated;
            m_data.OnChanged += OnDataUpdated;
            OnDataUpdated();
        }

        private void Awake()
        { }

        /// <summary>
        /// Unsubscribes from the data and forgets it, so later button triggers do nothing.
        /// </summary>
        public void Clear()
        {
            if (m_data != null)
            {
                m_data.OnAllocatedResourceChange -= OnDataUpdated;
                m_data.OnChanged -= OnDataUpdated;
            }
            m_data = null;
        }

        /// <summary>
        /// Button triggers follow the enabled state; each passes the amount to change by.
        /// </summary>
        private void OnEnable()
        {
            m_addButton.OnTrigger += OnAddAmount;
            m_removeButton.OnTrigger += OnRemoveAmount;
        }

        private void OnDisable()
        {
            m_addButton.OnTrigger -= OnAddAmount;
            m_removeButton.OnTrigger -= OnRemoveAmount;
        }

        private void OnAddAmount(int _amount)
        {
            if (m_data != null)
                m_data.AddResources(m_data.Category, _amount);
        }

        private void OnRemoveAmount(int _amount)
        {
            // Removal is a negative addition, which UIDecryptionData clamps at zero.
            if (m_data != null)
                m_data.AddResources(m_data.Category, -_amount);
        }

        private void OnDataUpdated()
        {
            if (m_data == null)
                return;
            // The available label shows owned minus allocated: with 10 owned and 3 allocated it
            // shows 7, and the added label shows 3.
            m_availableLabel.SetStaticText((m_data.Available(m_data.Category) - m_data.Allocated(m_data.Category)).ToString());
            m_addedLabel.SetStaticText(m_data.Allocated(m_data.Category).ToString());
        }
    }
}
